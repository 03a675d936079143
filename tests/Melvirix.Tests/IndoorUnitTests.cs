/*
 * Checks the indoor unit, group duties and remote controller dialogs by building a project in
 * memory, showing a dialog modelessly, setting its controls, clicking its buttons and then reading
 * labels, warning icons, the unit, or its palette row. addIndoor puts a palette row and a matching
 * TIndoor into a system, and the row's ID links the two. A dialog that a button opens modally, or
 * a message box, is answered by a Windows Forms timer that polls Application.OpenForms. That works
 * because the timer keeps ticking inside the modal message loop. One static TProjectSpace creates
 * every project and supplies the model data.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Melvirix;
using Xunit;

namespace Melvirix.Tests
{
	/// <summary>
	/// The indoor unit, group duties and remote controller dialogs, driven through their controls.
	/// </summary>
	public class IndoorUnitTests
	{
		/// <summary>
		/// Shared by all tests of the class: it creates each project and answers the model lookups
		/// (indoor type, cooling, sensible and heating capability) that addIndoor makes.
		/// </summary>
		private static readonly TProjectSpace projectSpace = new TProjectSpace();

		/// <summary>
		/// Searches the whole control tree by name and takes the first match. It throws if no
		/// control has that name or the match is not a T, so a renamed control fails the test at
		/// once.
		/// </summary>
		private static T find<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// The palette row is added to its table before its ID is read, and that ID becomes the
		/// unit's paletteID. Capacities are looked up for the model at high fan speed. qty and
		/// order go only to the row; the group tests give two rows qty 2 with orders 1000 and 1001.
		/// </summary>
		private static TIndoor addIndoor(TSystem system, int id, string model, int address, long order, int qty)
		{
			DataRow row = system.palette.Tables["Palette"].NewRow();
			row["RoomName"] = "Office";
			row["ModelName"] = model;
			row["Type"] = projectSpace.peltetixData.getIndoorTypeFromModel(model);
			row["Qty"] = qty;
			row["Order"] = order;
			row["UnitNo"] = id;
			row["RowType"] = 1;
			row["InUse"] = true;
			system.palette.Tables["Palette"].Rows.Add(row);

			TIndoor indoor = new TIndoor();
			indoor.id = id;
			indoor.unitNo = id;
			indoor.model = model;
			indoor.address = address;
			indoor.roomName = "Office";
			indoor.paletteID = (int)row["ID"];
			indoor.HRV_ID = -1;
			indoor.pipeLength = 5;
			indoor.coolingCapability = projectSpace.peltetixData.getIndoorTC(model, FanSpeed.fsHigh);
			indoor.sensibleCapability = projectSpace.peltetixData.getIndoorSHCJapan(model, FanSpeed.fsHigh, 2, false);
			indoor.heatingCapability = projectSpace.peltetixData.getIndoorHeating(model, FanSpeed.fsHigh);
			system.pipingComponents.Add(indoor);
			return indoor;
		}

		/// <summary>
		/// Shows the dialog without a modal loop and pumps pending messages once, so the form's
		/// startup work has been processed before any control is read.
		/// </summary>
		private static frmIndoorUnit openIndoorUnit(TSystem system, TIndoor indoor)
		{
			frmIndoorUnit frm = new frmIndoorUnit();
			frm.cSystem = system;
			frm.Project = system.project;
			frm.IndoorUnit = indoor;
			frm.Show();
			Application.DoEvents();
			return frm;
		}

		/// <summary>
		/// The dialog is always for an FDT56KXE6F. In these tests, initialIndex 2 starts the master
		/// combo on Wired RC-EX1 and 1 starts it on Wired RC-E5.
		/// </summary>
		private static frmRemoteController openRemoteController(TSystem system, eProjectMode mode, bool indoorIsSlave, int initialIndex)
		{
			frmRemoteController frm = new frmRemoteController(2);
			frm.system = system;
			frm.indoorModel = "FDT56KXE6F";
			frm.projectMode = mode;
			frm.indoorIsSlave = indoorIsSlave;
			frm.initialIndex = initialIndex;
			frm.Show();
			Application.DoEvents();
			return frm;
		}

		/// <summary>
		/// Closes the first message box that opens and returns its caption.
		/// </summary>
		private static string closeMessageBox(Action action)
		{
			// caption stays null if no message box appears before action returns.
			string caption = null;
			Timer timer = new Timer();
			// Polls every 100 ms. A modal box runs its own message loop, in which this timer still
			// ticks, so the box is found and closed while action() is blocked inside it.
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					// The timer is stopped before closing, so only the first matching box is
					// answered.
					if (form.GetType().Name == "MessageBoxForm" && form.Visible)
					{
						caption = form.Text;
						timer.Stop();
						form.Close();
						return;
					}
				}
			};
			timer.Start();
			action();
			// Stopped again for the case where no box ever opened.
			timer.Stop();
			return caption;
		}

		[Fact]
		public void changingModelFanSpeedAndRoomNameShowsCapacitiesAndWarningsAndOkWritesBack()
		{
			TProject project = projectSpace.NewProject();
			TSystem system = project.NewSystem();
			TIndoor indoor = addIndoor(system, 1, "FDT56KXE6F", 1, 1000, 1);
			// 7 kW is more than FDT56KXE6F's 5.6 kW, so the capacity warning is expected as soon
			// as the dialog shows.
			indoor.requiredTotalCapacity = 7;
			frmIndoorUnit frm = openIndoorUnit(system, indoor);
			try
			{
				Assert.Equal("5.6 kW / 4.5 kW", find<Label>(frm, "lbNomCooling").Text);
				Assert.True(find<PictureBox>(frm, "picTCWarning").Visible);

				ComboBox models = find<ComboBox>(frm, "cboModelName");
				// FDT71KXE6F's 7.1 kW meets the 7 kW requirement, and the warning goes away.
				models.SelectedIndex = models.Items.IndexOf("FDT71KXE6F");
				Assert.Equal("7.1 kW / 5.6 kW", find<Label>(frm, "lbNomCooling").Text);
				Assert.False(find<PictureBox>(frm, "picTCWarning").Visible);

				// Index 3 is the low speed, written back as fsLow and "Low". It brings cooling
				// down to 6.0 kW, below 7, so the warning returns; the sound level shown is 30 dB.
				find<ComboBox>(frm, "cboFanSpeed").SelectedIndex = 3;
				Assert.Equal("6.0 kW / 4.8 kW", find<Label>(frm, "lbNomCooling").Text);
				Assert.Equal("30 dB", find<Label>(frm, "lbSoundPressureLevel").Text);
				Assert.True(find<PictureBox>(frm, "picTCWarning").Visible);

				find<TextBox>(frm, "tbRoomname").Text = "Meeting room";
				// OK writes model, fan speed and room name both to the unit and to row 0 of the
				// palette, the only row addIndoor created. Capacity 71 comes from the model name
				// FDT71KXE6F.
				find<Button>(frm, "btnOk").PerformClick();

				Assert.Equal(DialogResult.OK, frm.DialogResult);
				Assert.Equal("FDT71KXE6F", indoor.model);
				Assert.Equal(FanSpeed.fsLow, indoor.fanspeed);
				Assert.Equal("Meeting room", indoor.roomName);
				DataRow row = system.palette.Tables["Palette"].Rows[0];
				Assert.Equal("FDT71KXE6F", row["ModelName"]);
				Assert.Equal("Meeting room", row["RoomName"]);
				Assert.Equal("Low", row["FanSpeed"]);
				Assert.Equal(71, row["Capacity"]);
			}
			finally
			{
				frm.Dispose();
			}
		}

		[Fact]
		public void anAddressAnotherUnitOfTheSuperlinkHasShowsTheWarning()
		{
			TProject project = projectSpace.NewProject();
			TSystem system = project.NewSystem();
			TIndoor indoor = addIndoor(system, 1, "FDT56KXE6F", 1, 1000, 1);
			// A second unit on the same system holds address 2.
			addIndoor(system, 2, "FDK36KXE6F", 2, 2000, 1);
			frmIndoorUnit frm = openIndoorUnit(system, indoor);
			try
			{
				Assert.False(find<PictureBox>(frm, "picIUWarning").Visible);
				// The warning follows the text as it is typed, without pressing OK: the other
				// unit's address 2 shows it, a free address 3 hides it.
				find<TextBox>(frm, "tbIUAddress").Text = "2";
				Assert.True(find<PictureBox>(frm, "picIUWarning").Visible);
				find<TextBox>(frm, "tbIUAddress").Text = "3";
				Assert.False(find<PictureBox>(frm, "picIUWarning").Visible);
			}
			finally
			{
				frm.Dispose();
			}
		}

		[Fact]
		public void aGroupedUnitTakesItsShareOfTheGroupRequirements()
		{
			TProject project = projectSpace.NewProject();
			TSystem system = project.NewSystem();
			// Two units of qty 2 with adjacent orders form the group. The head's own total cooling
			// box is disabled, so requirements can only come through the group duties dialog.
			TIndoor head = addIndoor(system, 1, "FDT56KXE6F", 1, 1000, 2);
			TIndoor member = addIndoor(system, 2, "FDT56KXE6F", 2, 1001, 2);
			frmIndoorUnit frm = openIndoorUnit(system, head);
			try
			{
				Assert.False(find<TextBox>(frm, "tbTotalCooling").Enabled);
				// Answers the modal frmGroupDuties that btnSetRequirements opens, entering group
				// totals of 10 kW cooling and 12 kW heating before pressing its OK.
				Timer timer = new Timer();
				timer.Interval = 100;
				timer.Tick += delegate
				{
					foreach (Form form in Application.OpenForms)
					{
						if (form is frmGroupDuties && form.Visible)
						{
							timer.Stop();
							find<TextBox>(form, "tbTotalCooling").Text = "10";
							find<TextBox>(form, "tbTotalHeating").Text = "12";
							find<Button>(form, "btnOk").PerformClick();
							return;
						}
					}
				};
				timer.Start();
				find<Button>(frm, "btnSetRequirements").PerformClick();
				timer.Stop();

				// Each of the two units gets half: 10 / 2 = 5 cooling for the head, 12 / 2 = 6
				// heating for the member, and the head's box shows 5.0.
				Assert.Equal(5f, head.requiredTotalCapacity);
				Assert.Equal(6f, member.requiredHeatingCapacity);
				Assert.Equal("5.0", find<TextBox>(frm, "tbTotalCooling").Text);
			}
			finally
			{
				frm.Dispose();
			}
		}

		[Fact]
		public void groupRequirementsThatAreNotNumbersAreNotTaken()
		{
			TProject project = projectSpace.NewProject();
			TSystem system = project.NewSystem();
			TIndoor head = addIndoor(system, 1, "FDT56KXE6F", 1, 1000, 2);
			head.requiredTotalCapacity = 3;
			// Opened directly with numIDU 2, bypassing the indoor unit dialog.
			using (frmGroupDuties frm = new frmGroupDuties())
			{
				frm.system = system;
				frm.indoor = head;
				frm.numIDU = 2;
				frm.Show();
				Application.DoEvents();
				// Text that is not a number leaves the requirement label empty. OK then raises an
				// "Invalid Value" box, does not set DialogResult.OK and keeps the earlier 3 kW.
				find<TextBox>(frm, "tbTotalCooling").Text = "ten";
				Assert.Equal("", find<Label>(frm, "lbReqCooling").Text);
				Assert.Equal("Invalid Value", closeMessageBox(delegate { find<Button>(frm, "btnOk").PerformClick(); }));
				Assert.Equal(3f, head.requiredTotalCapacity);
				Assert.NotEqual(DialogResult.OK, frm.DialogResult);
			}
		}

		[Fact]
		public void aWiredMasterWithASlaveControllerIsAccepted()
		{
			TProject project = projectSpace.NewProject();
			TSystem system = project.NewSystem();
			using (frmRemoteController frm = openRemoteController(system, eProjectMode.Hz50, false, 2))
			{
				// In 50 Hz mode, index 2 gives Wired RC-EX1, and the slave combo stays disabled
				// until chkSlave is ticked.
				Assert.Equal("Wired RC-EX1", frm.comboRemoteType.Text);
				Assert.False(frm.comboSlaveRemoteType.Enabled);
				frm.chkSlave.Checked = true;
				// Slave index 1 is Wired RC-E5, accepted under an RC-EX1 master.
				frm.comboSlaveRemoteType.SelectedIndex = 1;
				find<Button>(frm, "btnOk").PerformClick();
				Assert.Equal(DialogResult.OK, frm.DialogResult);
				Assert.Equal("Wired RC-E5", frm.comboSlaveRemoteType.Text);
			}
		}

		[Fact]
		public void aSlaveIndoorUnitRefusesAWiredSlaveUnderANonRcExMaster()
		{
			TProject project = projectSpace.NewProject();
			TSystem system = project.NewSystem();
			// For a slave indoor unit, the master starts on Wired RC-E5. Choosing slave entry 0
			// makes OK raise an "Error" box and withhold DialogResult.OK.
			using (frmRemoteController frm = openRemoteController(system, eProjectMode.Hz50, true, 1))
			{
				Assert.Equal("Wired RC-E5", frm.comboRemoteType.Text);
				frm.chkSlave.Checked = true;
				frm.comboSlaveRemoteType.SelectedIndex = 0;
				string caption = closeMessageBox(delegate { find<Button>(frm, "btnOk").PerformClick(); });
				Assert.Equal("Error", caption);
				Assert.NotEqual(DialogResult.OK, frm.DialogResult);
			}
		}

		[Fact]
		public void theSixtyHertzSlaveListOffersRcEx1A()
		{
			TProject project = projectSpace.NewProject();
			TSystem system = project.NewSystem();
			// In 60 Hz mode, slot 1 of the slave list holds Wired RC-EX1A, and Wired RC-EX1 is not
			// offered at all.
			using (frmRemoteController frm = openRemoteController(system, eProjectMode.Hz60, false, 1))
			{
				Assert.Equal("Wired RC-EX1A", frm.comboSlaveRemoteType.Properties.Items[1]);
				Assert.Equal(-1, frm.comboSlaveRemoteType.Properties.Items.IndexOf("Wired RC-EX1"));
			}
		}

		[Fact]
		public void aTwoPipeMasterTakesItsOwnAddressAsMasterAddress()
		{
			TProject project = projectSpace.NewProject();
			project.EnableMasterSlaveSetting = true;
			TSystem system = project.NewSystem();
			TIndoor indoor = addIndoor(system, 1, "FDT56KXE6F", 4, 1000, 1);
			frmIndoorUnit frm = openIndoorUnit(system, indoor);
			try
			{
				TextBox masterAddress = find<TextBox>(frm, "tbMasterIUAddress");
				// The master address box is read-only until master/slave is enabled for the unit.
				// It turns read-only again once the unit is itself the master, showing its own
				// address 4. OK then stores the flag, isMaster and 4.
				Assert.True(masterAddress.ReadOnly);
				frm.chkEnableMasterSlave.Checked = true;
				Assert.False(masterAddress.ReadOnly);
				frm.chkMasterIU.Checked = true;
				Assert.True(masterAddress.ReadOnly);
				Assert.Equal("4", masterAddress.Text);
				find<Button>(frm, "btnOk").PerformClick();
				Assert.True(indoor.enableMasterSlaveSetting2pipe);
				Assert.True(indoor.isMaster);
				Assert.Equal(4, indoor.masterAddress2pipe);
			}
			finally
			{
				frm.Dispose();
			}
		}

		[Fact]
		public void theSelectedPartsGridStartsWhereTheOptionalPartsGridEnds()
		{
			TProject project = projectSpace.NewProject();
			TSystem system = project.NewSystem();
			TIndoor indoor = addIndoor(system, 1, "FDT56KXE6F", 1, 1000, 1);
			frmIndoorUnit frm = openIndoorUnit(system, indoor);
			try
			{
				// The two group boxes must meet exactly, with no gap or overlap.
				GroupBox parts = find<GroupBox>(frm, "groupOptionalParts");
				Assert.Equal(parts.Bottom, find<GroupBox>(frm, "groupSelectedOptionalParts").Top);
			}
			finally
			{
				frm.Dispose();
			}
		}

		[Fact]
		public void aSafDxAirflowOutsideTheModelsRangeIsFlagged()
		{
			TProject project = projectSpace.NewProject();
			TSystem system = project.NewSystem();
			// The SAF-DX unit starts at 250 airflow and shows 2.8 kW. 300 gives 3.1 kW with no
			// warning, and 301 raises the airflow warning. OK with that out-of-range value leaves
			// SAF_DX_Airflow at 0.
			TIndoor indoor = addIndoor(system, 1, "SAF-DX250E6", 1, 1000, 1);
			indoor.SAF_DX_Airflow = 250;
			frmIndoorUnit frm = openIndoorUnit(system, indoor);
			try
			{
				Assert.Equal("2.8 kW", find<Label>(frm, "lbNomCooling").Text);
				Assert.False(find<PictureBox>(frm, "pbAirflowWarn").Visible);
				find<TextBox>(frm, "tbAirflow").Text = "300";
				Assert.Equal("3.1 kW", find<Label>(frm, "lbNomCooling").Text);
				find<TextBox>(frm, "tbAirflow").Text = "301";
				Assert.True(find<PictureBox>(frm, "pbAirflowWarn").Visible);
				find<Button>(frm, "btnOk").PerformClick();
				Assert.Equal(0, indoor.SAF_DX_Airflow);
			}
			finally
			{
				frm.Dispose();
			}
		}
	}
}

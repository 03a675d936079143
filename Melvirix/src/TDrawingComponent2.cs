/*
 * Holds the state of one item on a drawing: its position, label, selection, type, ID, owning
 * piping object and system, a right-click menu, and many warning and info flags. Setting X or Y
 * rebuilds a fixed 60 by 30 selection rectangle at the current position.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Melvirix
{
	/// <summary>
	/// Summary description for TDrawingComponent2.
	/// </summary>
	public class TDrawingComponent2
	{
		private int _X;
		private int _Y;
		private string _label;
		private bool _selected;
		private int _type;
		private int _ID;
		private TPipingObject _parentObject;
		private TSystem _compSystem;
		public bool warningAddress = false;
		private bool _warningCapacity;
		private bool _warningHeight;
		public bool warningMasterSlave = false;
		public bool warningLength = false;
		public bool warningHeightSpecial = false;
		public bool warningOther = false;
		private bool _warningController;
		public bool warningCapped = false;
		public bool warningHRV = false;
		public bool infoSoftware = false;
		public bool infoController = false;
		public bool justThePipe = false;
		/// <summary>
		/// Stays empty until X or Y is first set. A value assigned here directly is replaced by the
		/// next X or Y set.
		/// </summary>
		public Rectangle selectionRect;
		public string projectGUID = "";
		public ContextMenuStrip mnuRightClick;
		public bool slaveRemote = false;

        public TDrawingComponent2()
        {
            
        }


		/// <summary>
		/// This property and the next two only read and write their backing fields, with no checks.
		/// </summary>
		public bool warningController
		{
			get { return _warningController; }
			set { _warningController = value; }
		}

		public bool warningCapacity
		{
			get { return _warningCapacity; }
			set { _warningCapacity = value; }
		}

		public bool warningHeight
		{
			get { return _warningHeight; }
			set { _warningHeight = value; }
		}


		public TSystem CompSystem
		{
			get { return _compSystem; }
			set { _compSystem = value; }
		}
		public int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		public int X
		{
			get	{ return _X;}
			set	
			{ 
				_X = value;
				// Uses the stored _Y. For example, setting X to 10 while Y is 20 gives a rectangle
				// spanning (10,20) to (70,50).
				this.selectionRect = new Rectangle(_X,_Y,60,30);
			}
		}
		public int Y
		{
			get	{ return _Y;}
			set	
			{ 
				_Y = value;
				// Mirrors the X setter, so the order in which X and Y are set does not change the
				// final rectangle.
				this.selectionRect = new Rectangle(_X,_Y,60,30);
			}
		}
		public string Label
		{
			get	{ return _label;}
			set	{ _label = value;}
		}
		public bool Selected
		{
			get	{ return _selected;}
			set	{ _selected = value;}
		}
		public int Type
		{
			get	{ return _type;}
			set	{ _type = value;}
		}

		public TPipingObject ParentObject
		{
			get { return _parentObject;}
			set { _parentObject = value;}
		}

	}
}

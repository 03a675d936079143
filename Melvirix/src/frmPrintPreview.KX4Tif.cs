/*
 * Turns a model code and a document kind into the path of a TIF image in the tech folder under the
 * application's startup directory, and reports whether that image can be used. The single method
 * works in two stages. First, a switch on the kind rewrites the model into an image base name with
 * a kind suffix, and several sizes of a series often share one image. Second, a switch on the
 * rewritten name either accepts a fixed set of DIS, DOS and HEAD codes without touching the disk,
 * or builds the path and checks that the file exists. The method reads no fields; all data moves
 * through its parameters and the out value.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Drawing.Printing;
using System.IO;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;

namespace Melvirix
{
	public partial class frmPrintPreview : System.Windows.Forms.Form
	{
        /// <summary>
        /// Returns true when the model has a usable image for the given kind, with tFName holding
        /// the path or set empty for the accepted DIS, DOS and HEAD codes. It returns false when
        /// the built path has no file, and tFName then still holds the path that was checked. The
        /// model parameter is a local copy, so every rewrite below changes only this call's value
        /// and never the caller's string.
        /// </summary>
        private bool KX4TifExists(string model, string fileType, out string tFName)
        {
            // Kinds are matched exactly and case-sensitively, so "Spec" or a null fileType falls
            // to the default branch and leaves the model unchanged. Each recognised kind appends
            // its own suffix, such as _spec, _dim, _sound, _fan, _air, _limit or _limit_N, so one
            // model can resolve to several different files.
            switch (fileType)
            {
                // The tests are a chain of plain ifs, not else-ifs, so each one sees the value
                // left by the tests before it. Every rewritten value ends in a suffix such as
                // _spec, and no later equality test, substring test or anchored pattern matches
                // such a value. So at most one rewrite takes effect per call. For example,
                // FDC335KXZE1 becomes FDC280KXZE1_spec and then passes every remaining test
                // unchanged.
                case "spec":
                    #region //KX4
                    // All seven FDC sizes from 280 to 560 with the KXZE1 ending share one spec
                    // image. FDC560KXZE1 becomes FDC280KXZE1_spec, so the file sought is
                    // tech\FDC280KXZE1_spec.tif.
                    if (model == "FDC280KXZE1")
                        model = "FDC280KXZE1_spec";
                    if (model == "FDC335KXZE1")
                        model = "FDC280KXZE1_spec";
                    if (model == "FDC400KXZE1")
                        model = "FDC280KXZE1_spec";
                    if (model == "FDC450KXZE1")
                        model = "FDC280KXZE1_spec";
                    if (model == "FDC475KXZE1")
                        model = "FDC280KXZE1_spec";
                    if (model == "FDC500KXZE1")
                        model = "FDC280KXZE1_spec";
                    if (model == "FDC560KXZE1")
                        model = "FDC280KXZE1_spec";

                    // FDTA sizes share images in groups: 28 and 36 use the 28 image, 45, 56 and 71
                    // use the 45 image, 90 has its own, and 112 and 140 use the 112 image.
                    // FDTA160KXE4 maps to a name with an extra R, FDTA160KXE4R_spec, so the file
                    // name differs from the input code by more than the suffix.
                    if (model == "FDTA28KXE4")
                        model = "FDTA28KXE4_spec";
                    if (model == "FDTA36KXE4")
                        model = "FDTA28KXE4_spec";
                    if (model == "FDTA45KXE4")
                        model = "FDTA45KXE4_spec";
                    if (model == "FDTA56KXE4")
                        model = "FDTA45KXE4_spec";
                    if (model == "FDTA71KXE4")
                        model = "FDTA45KXE4_spec";
                    if (model == "FDTA90KXE4")
                        model = "FDTA90KXE4_spec";
                    if (model == "FDTA112KXE4")
                        model = "FDTA112KXE4_spec";
                    if (model == "FDTA140KXE4")
                        model = "FDTA112KXE4_spec";
                    if (model == "FDTA160KXE4")
                        model = "FDTA160KXE4R_spec";

                    // FDTCA 22 and 28 share the 22 image, and 36, 45 and 56 share the 36 image.
                    // For example, FDTCA45KXE4 resolves to FDTCA36KXE4_spec.
                    if (model == "FDTCA22KXE4")
                        model = "FDTCA22KXE4_spec";
                    if (model == "FDTCA28KXE4")
                        model = "FDTCA22KXE4_spec";
                    if (model == "FDTCA36KXE4")
                        model = "FDTCA36KXE4_spec";
                    if (model == "FDTCA45KXE4")
                        model = "FDTCA36KXE4_spec";
                    if (model == "FDTCA56KXE4")
                        model = "FDTCA36KXE4_spec";

                    // The FDTWA codes come in two spellings. Sizes 28, 45 and 56 are matched only
                    // with the BR ending and all use FDTWA28KXE4BR_spec. Sizes 71, 90, 112 and 140
                    // are matched without BR, in pairs 71/90 and 112/140. An input such as
                    // FDTWA71KXE4BR matches none of these and keeps its raw name.
                    if (model == "FDTWA28KXE4BR")
                        model = "FDTWA28KXE4BR_spec";
                    if (model == "FDTWA45KXE4BR")
                        model = "FDTWA28KXE4BR_spec";
                    if (model == "FDTWA56KXE4BR")
                        model = "FDTWA28KXE4BR_spec";
                    if (model == "FDTWA71KXE4")
                        model = "FDTWA71KXE4_spec";
                    if (model == "FDTWA90KXE4")
                        model = "FDTWA71KXE4_spec";
                    if (model == "FDTWA112KXE4")
                        model = "FDTWA112KXE4_spec";
                    if (model == "FDTWA140KXE4")
                        model = "FDTWA112KXE4_spec";

                    // In the spec case each FDTQA size keeps its own image. The dim case below
                    // folds all three into the 22 image.
                    if (model == "FDTQA22KXE4")
                        model = "FDTQA22KXE4_spec";
                    if (model == "FDTQA28KXE4")
                        model = "FDTQA28KXE4_spec";
                    if (model == "FDTQA36KXE4")
                        model = "FDTQA36KXE4_spec";

                    // Both FDUA sizes, 224 and 280, share FDUA224KXE4_spec.
                    if (model == "FDUA224KXE4")
                        model = "FDUA224KXE4_spec";
                    if (model == "FDUA280KXE4")
                        model = "FDUA224KXE4_spec";

                    // The FDUMA inputs end in KXE5, while their image names end in KXE5R. The
                    // pairs are: 22 and 28 use 22R, 36, 45 and 56 use 36R, 71 and 90 use 71R, and
                    // 112 and 140 use 112R. For example, FDUMA56KXE5 becomes FDUMA36KXE5R_spec.
                    if (model == "FDUMA22KXE5")
                        model = "FDUMA22KXE5R_spec";
                    if (model == "FDUMA28KXE5")
                        model = "FDUMA22KXE5R_spec";
                    if (model == "FDUMA36KXE5")
                        model = "FDUMA36KXE5R_spec";
                    if (model == "FDUMA45KXE5")
                        model = "FDUMA36KXE5R_spec";
                    if (model == "FDUMA56KXE5")
                        model = "FDUMA36KXE5R_spec";
                    if (model == "FDUMA71KXE5")
                        model = "FDUMA71KXE5R_spec";
                    if (model == "FDUMA90KXE5")
                        model = "FDUMA71KXE5R_spec";
                    if (model == "FDUMA112KXE5")
                        model = "FDUMA112KXE5R_spec";
                    if (model == "FDUMA140KXE5")
                        model = "FDUMA112KXE5R_spec";

                    // FDQSA sizes 22, 28 and 36 share the 22R image, and 45 and 56 share the 45R
                    // image. Inputs without the R gain it in the file name.
                    if (model == "FDQSA22KXE5")
                        model = "FDQSA22KXE5R_spec";
                    if (model == "FDQSA28KXE5")
                        model = "FDQSA22KXE5R_spec";
                    if (model == "FDQSA36KXE5")
                        model = "FDQSA22KXE5R_spec";
                    if (model == "FDQSA45KXE5")
                        model = "FDQSA45KXE5R_spec";
                    if (model == "FDQSA56KXE5")
                        model = "FDQSA45KXE5R_spec";

                    // FDKA 22 to 45 share the 22 image, and 56 has its own. The input FDKA71KXE5
                    // maps to FDKA71KXE4_spec, so the file looked for ends KXE4 even though the
                    // code ends KXE5.
                    if (model == "FDKA22KXE4")
                        model = "FDKA22KXE4_spec";
                    if (model == "FDKA28KXE4")
                        model = "FDKA22KXE4_spec";
                    if (model == "FDKA36KXE4")
                        model = "FDKA22KXE4_spec";
                    if (model == "FDKA45KXE4")
                        model = "FDKA22KXE4_spec";
                    if (model == "FDKA56KXE4")
                        model = "FDKA56KXE4_spec";
                    if (model == "FDKA71KXE5")
                        model = "FDKA71KXE4_spec";

                    // FDEA sizes pair up as 36/45, 56/71 and 112/140, and each pair uses the image
                    // of its smaller size.
                    if (model == "FDEA36KXE4")
                        model = "FDEA36KXE4_spec";
                    if (model == "FDEA45KXE4")
                        model = "FDEA36KXE4_spec";
                    if (model == "FDEA56KXE4")
                        model = "FDEA56KXE4_spec";
                    if (model == "FDEA71KXE4")
                        model = "FDEA56KXE4_spec";
                    if (model == "FDEA112KXE4")
                        model = "FDEA112KXE4_spec";
                    if (model == "FDEA140KXE4")
                        model = "FDEA112KXE4_spec";

                    // All three FDFLA sizes use FDFLA28KXE4_spec.
                    if (model == "FDFLA28KXE4")
                        model = "FDFLA28KXE4_spec";
                    if (model == "FDFLA45KXE4")
                        model = "FDFLA28KXE4_spec";
                    if (model == "FDFLA71KXE4")
                        model = "FDFLA28KXE4_spec";

                    // All four FDFUA sizes use FDFUA28KXE4_spec.
                    if (model == "FDFUA28KXE4")
                        model = "FDFUA28KXE4_spec";
                    if (model == "FDFUA45KXE4")
                        model = "FDFUA28KXE4_spec";
                    if (model == "FDFUA56KXE4")
                        model = "FDFUA28KXE4_spec";
                    if (model == "FDFUA71KXE4")
                        model = "FDFUA28KXE4_spec";

                    // FDCA140HKXES4 shares the EN4 image, but the R-ending variants EN4R and ES4R,
                    // and FDCA160HKXES4R, each keep their own image.
                    if (model == "FDCA140HKXEN4")
                        model = "FDCA140HKXEN4_spec";
                    if (model == "FDCA140HKXES4")
                        model = "FDCA140HKXEN4_spec";
                    if (model == "FDCA140HKXEN4R")
                        model = "FDCA140HKXEN4R_spec";
                    if (model == "FDCA140HKXES4R")
                        model = "FDCA140HKXES4R_spec";
                    if (model == "FDCA160HKXES4R")
                        model = "FDCA160HKXES4R_spec";
                    // In the HKXRE4BR group, 224, 280 and 335 share the 224 image. The K variant
                    // FDCA335HKXRE4BRK, written with no hyphen, maps with 400 and 450 to
                    // FDCA335HKXRE4BR_spec. Then 504/560 and 615/680 form pairs.
                    if (model == "FDCA224HKXRE4BR")
                        model = "FDCA224HKXRE4BR_spec";
                    if (model == "FDCA280HKXRE4BR")
                        model = "FDCA224HKXRE4BR_spec";
                    if (model == "FDCA335HKXRE4BR")
                        model = "FDCA224HKXRE4BR_spec";
                    if (model == "FDCA335HKXRE4BRK")
                        model = "FDCA335HKXRE4BR_spec";
                    if (model == "FDCA400HKXRE4BR")
                        model = "FDCA335HKXRE4BR_spec";
                    if (model == "FDCA450HKXRE4BR")
                        model = "FDCA335HKXRE4BR_spec";
                    if (model == "FDCA504HKXRE4BR")
                        model = "FDCA504HKXRE4BR_spec";
                    if (model == "FDCA560HKXRE4BR")
                        model = "FDCA504HKXRE4BR_spec";
                    if (model == "FDCA615HKXRE4BR")
                        model = "FDCA615HKXRE4BR_spec";
                    if (model == "FDCA680HKXRE4BR")
                        model = "FDCA615HKXRE4BR_spec";
                    // The HKXE4BR group follows the same size grouping as HKXRE4BR. For example,
                    // FDCA280HKXE4BR resolves to FDCA224HKXE4BR_spec.
                    if (model == "FDCA224HKXE4BR")
                        model = "FDCA224HKXE4BR_spec";
                    if (model == "FDCA280HKXE4BR")
                        model = "FDCA224HKXE4BR_spec";
                    if (model == "FDCA335HKXE4BR")
                        model = "FDCA224HKXE4BR_spec";
                    // The input FDCA335HKXE4BRK has no hyphen, but its spec image name, which 400
                    // and 450 also use, is FDCA335HKXE4BR-K_spec with a hyphen before the K. The
                    // dim case below spells the same image without the hyphen.
                    if (model == "FDCA335HKXE4BRK")
                        model = "FDCA335HKXE4BR-K_spec";
                    if (model == "FDCA400HKXE4BR")
                        model = "FDCA335HKXE4BR-K_spec";
                    if (model == "FDCA450HKXE4BR")
                        model = "FDCA335HKXE4BR-K_spec";
                    if (model == "FDCA504HKXE4BR")
                        model = "FDCA504HKXE4BR_spec";
                    if (model == "FDCA560HKXE4BR")
                        model = "FDCA504HKXE4BR_spec";
                    if (model == "FDCA615HKXE4BR")
                        model = "FDCA615HKXE4BR_spec";
                    if (model == "FDCA680HKXE4BR")
                        model = "FDCA615HKXE4BR_spec";
                    // In the plain HKXRE4 group the K variant is matched only as FDCA335HKXRE4-K
                    // with a hyphen. A caller that passes FDCA335HKXRE4K matches nothing here and
                    // keeps its raw name.
                    if (model == "FDCA224HKXRE4")
                        model = "FDCA224HKXRE4_spec";
                    if (model == "FDCA280HKXRE4")
                        model = "FDCA224HKXRE4_spec";
                    if (model == "FDCA335HKXRE4")
                        model = "FDCA224HKXRE4_spec";
                    if (model == "FDCA335HKXRE4-K")
                        model = "FDCA335HKXRE4-K_spec";
                    if (model == "FDCA400HKXRE4")
                        model = "FDCA335HKXRE4-K_spec";
                    if (model == "FDCA450HKXRE4")
                        model = "FDCA335HKXRE4-K_spec";
                    if (model == "FDCA504HKXRE4")
                        model = "FDCA504HKXRE4_spec";
                    if (model == "FDCA560HKXRE4")
                        model = "FDCA504HKXRE4_spec";
                    if (model == "FDCA615HKXRE4")
                        model = "FDCA615HKXRE4_spec";
                    if (model == "FDCA680HKXRE4")
                        model = "FDCA615HKXRE4_spec";
                    // The plain HKXE4 group mirrors HKXRE4: 224, 280 and 335 share one image, the
                    // hyphenated K variant with 400 and 450 shares another, and then 504/560 and
                    // 615/680 pair up.
                    if (model == "FDCA224HKXE4")
                        model = "FDCA224HKXE4_spec";
                    if (model == "FDCA280HKXE4")
                        model = "FDCA224HKXE4_spec";
                    if (model == "FDCA335HKXE4")
                        model = "FDCA224HKXE4_spec";
                    if (model == "FDCA335HKXE4-K")
                        model = "FDCA335HKXE4-K_spec";
                    if (model == "FDCA400HKXE4")
                        model = "FDCA335HKXE4-K_spec";
                    if (model == "FDCA450HKXE4")
                        model = "FDCA335HKXE4-K_spec";
                    if (model == "FDCA504HKXE4")
                        model = "FDCA504HKXE4_spec";
                    if (model == "FDCA560HKXE4")
                        model = "FDCA504HKXE4_spec";
                    if (model == "FDCA615HKXE4")
                        model = "FDCA615HKXE4_spec";
                    if (model == "FDCA680HKXE4")
                        model = "FDCA615HKXE4_spec";

                    // These RG-ending DIS and DOS codes all map to BranchPipeSet3_dim, a name
                    // ending in _dim even though this is the spec case. The final switch lists
                    // only the codes without RG, so these rewritten names still need the file to
                    // exist.
                    if (model == "DIS-22-1RG")
                        model = "BranchPipeSet3_dim";
                    if (model == "DIS-180-1RG")
                        model = "BranchPipeSet3_dim";
                    if (model == "DIS-371-2RG")
                        model = "BranchPipeSet3_dim";
                    if (model == "DIS-540-2RG")
                        model = "BranchPipeSet3_dim";
                    if (model == "DOS-2A-1RG")
                        model = "BranchPipeSet3_dim";

                    // This is a substring test, not equality, so any code containing FDCL
                    // anywhere, listed size or not, gets the single FDCL280KXZE1_spec image. The
                    // test is ordinal and case-sensitive, so fdcl280kxze1 is not caught. A null
                    // model throws NullReferenceException here, although every earlier equality
                    // test accepts null.
                    if (model.Contains("FDCL"))
                        model = "FDCL280KXZE1_spec";

                    // Any code containing KXZX maps to FDC224KXZXE1_spec. Because the FDCL test
                    // runs first and its result contains no KXZX, a code containing both
                    // substrings ends up with the FDCL image.
                    if (model.Contains("KXZX"))
                        model = "FDC224KXZXE1_spec";

                    // The pattern is anchored, needs exactly three digits and ignores case. So
                    // FDC450KXZE1M and fdc450kxze1m both become FDC280KXZE1M_spec, while
                    // FDC1000KXZE1M does not match. The anchors also keep the pattern from
                    // matching names already rewritten with _spec.
                    if (Regex.IsMatch(model, "^FDC[\\d]{3}KXZE1M$", RegexOptions.IgnoreCase))
                        model = "FDC280KXZE1M_spec";

                    // FDCB codes with three or four digits, such as FDCB224KXZE1 or FDCB1000KXZE1,
                    // all map to FDCB224KXZE1_spec, in any letter case.
                    if (Regex.IsMatch(model, "^FDCB[\\d]{3,4}KXZE1$", RegexOptions.IgnoreCase))
                        model = "FDCB224KXZE1_spec";

                    #endregion
                    // Leaving the switch sends the possibly rewritten model on to the path lookup
                    // below.
                    break;
                // The dim case uses the same chained, single-rewrite pattern as spec, but its
                // groupings differ. For example, FDC400KXZE1 gets its own dim image here, whereas
                // spec folds it into the 280 image.
                case "dim":
                    #region //KX4
                    // FDC 280 and 335 use the 280 dim image, and 400 through 560 use the 400 dim
                    // image. For example, FDC475KXZE1 becomes FDC400KXZE1_dim.
                    if (model == "FDC280KXZE1")
                        model = "FDC280KXZE1_dim";
                    if (model == "FDC335KXZE1")
                        model = "FDC280KXZE1_dim";
                    if (model == "FDC400KXZE1")
                        model = "FDC400KXZE1_dim";
                    if (model == "FDC450KXZE1")
                        model = "FDC400KXZE1_dim";
                    if (model == "FDC475KXZE1")
                        model = "FDC400KXZE1_dim";
                    if (model == "FDC500KXZE1")
                        model = "FDC400KXZE1_dim";
                    if (model == "FDC560KXZE1")
                        model = "FDC400KXZE1_dim";

                    // The FDTA dim groupings match the spec ones, including the extra R for size
                    // 160.
                    if (model == "FDTA28KXE4")
                        model = "FDTA28KXE4_dim";
                    if (model == "FDTA36KXE4")
                        model = "FDTA28KXE4_dim";
                    if (model == "FDTA45KXE4")
                        model = "FDTA45KXE4_dim";
                    if (model == "FDTA56KXE4")
                        model = "FDTA45KXE4_dim";
                    if (model == "FDTA71KXE4")
                        model = "FDTA45KXE4_dim";
                    if (model == "FDTA90KXE4")
                        model = "FDTA90KXE4_dim";
                    if (model == "FDTA112KXE4")
                        model = "FDTA112KXE4_dim";
                    if (model == "FDTA140KXE4")
                        model = "FDTA112KXE4_dim";
                    if (model == "FDTA160KXE4")
                        model = "FDTA160KXE4R_dim";

                    // FDTCA dim groupings match spec: 22/28 use the 22 image, and 36, 45 and 56
                    // use the 36 image.
                    if (model == "FDTCA22KXE4")
                        model = "FDTCA22KXE4_dim";
                    if (model == "FDTCA28KXE4")
                        model = "FDTCA22KXE4_dim";
                    if (model == "FDTCA36KXE4")
                        model = "FDTCA36KXE4_dim";
                    if (model == "FDTCA45KXE4")
                        model = "FDTCA36KXE4_dim";
                    if (model == "FDTCA56KXE4")
                        model = "FDTCA36KXE4_dim";

                    // The FDTWA dim groupings match spec, with only 28, 45 and 56 accepted in
                    // their BR spelling.
                    if (model == "FDTWA28KXE4BR")
                        model = "FDTWA28KXE4BR_dim";
                    if (model == "FDTWA45KXE4BR")
                        model = "FDTWA28KXE4BR_dim";
                    if (model == "FDTWA56KXE4BR")
                        model = "FDTWA28KXE4BR_dim";
                    if (model == "FDTWA71KXE4")
                        model = "FDTWA71KXE4_dim";
                    if (model == "FDTWA90KXE4")
                        model = "FDTWA71KXE4_dim";
                    if (model == "FDTWA112KXE4")
                        model = "FDTWA112KXE4_dim";
                    if (model == "FDTWA140KXE4")
                        model = "FDTWA112KXE4_dim";

                    // All three FDTQA sizes share FDTQA22KXE4_dim, unlike spec, where each size
                    // has its own image.
                    if (model == "FDTQA22KXE4")
                        model = "FDTQA22KXE4_dim";
                    if (model == "FDTQA28KXE4")
                        model = "FDTQA22KXE4_dim";
                    if (model == "FDTQA36KXE4")
                        model = "FDTQA22KXE4_dim";

                    // Both FDUA sizes use FDUA224KXE4_dim.
                    if (model == "FDUA224KXE4")
                        model = "FDUA224KXE4_dim";
                    if (model == "FDUA280KXE4")
                        model = "FDUA224KXE4_dim";

                    // Size 22 keeps its own image, while 28, 36, 45 and 56 all use the 36R image.
                    // So FDUMA28KXE5 becomes FDUMA36KXE5R_dim, whereas in spec it becomes the 22R
                    // image.
                    if (model == "FDUMA22KXE5")
                        model = "FDUMA22KXE5R_dim";
                    if (model == "FDUMA28KXE5")
                        model = "FDUMA36KXE5R_dim";
                    if (model == "FDUMA36KXE5")
                        model = "FDUMA36KXE5R_dim";
                    if (model == "FDUMA45KXE5")
                        model = "FDUMA36KXE5R_dim";
                    if (model == "FDUMA56KXE5")
                        model = "FDUMA36KXE5R_dim";

                    // FDUMA 71 and 90 share the 71R dim image, and 112 and 140 share the 112R dim
                    // image.
                    if (model == "FDUMA71KXE5")
                        model = "FDUMA71KXE5R_dim";
                    if (model == "FDUMA90KXE5")
                        model = "FDUMA71KXE5R_dim";
                    if (model == "FDUMA112KXE5")
                        model = "FDUMA112KXE5R_dim";
                    if (model == "FDUMA140KXE5")
                        model = "FDUMA112KXE5R_dim";


                    // FDQSA dim groupings match spec: 22 to 36 use 22R, and 45 and 56 use 45R.
                    if (model == "FDQSA22KXE5")
                        model = "FDQSA22KXE5R_dim";
                    if (model == "FDQSA28KXE5")
                        model = "FDQSA22KXE5R_dim";
                    if (model == "FDQSA36KXE5")
                        model = "FDQSA22KXE5R_dim";
                    if (model == "FDQSA45KXE5")
                        model = "FDQSA45KXE5R_dim";
                    if (model == "FDQSA56KXE5")
                        model = "FDQSA45KXE5R_dim";

                    // FDKA 22 to 45 share the 22 image and 56 has its own. Here FDKA71KXE5 maps to
                    // FDKA71KXE5_dim, keeping its KXE5 ending, whereas the spec case maps it to a
                    // KXE4 name.
                    if (model == "FDKA22KXE4")
                        model = "FDKA22KXE4_dim";
                    if (model == "FDKA28KXE4")
                        model = "FDKA22KXE4_dim";
                    if (model == "FDKA36KXE4")
                        model = "FDKA22KXE4_dim";
                    if (model == "FDKA45KXE4")
                        model = "FDKA22KXE4_dim";
                    if (model == "FDKA56KXE4")
                        model = "FDKA56KXE4_dim";
                    if (model == "FDKA71KXE5")
                        model = "FDKA71KXE5_dim";

                    // FDEA 36, 45 and 56 share the 36 dim image, 71 has its own, and 112 and 140
                    // share the 112 image. This is a different split from spec, where 56 and 71
                    // pair up.
                    if (model == "FDEA36KXE4")
                        model = "FDEA36KXE4_dim";
                    if (model == "FDEA45KXE4")
                        model = "FDEA36KXE4_dim";
                    if (model == "FDEA56KXE4")
                        model = "FDEA36KXE4_dim";
                    if (model == "FDEA71KXE4")
                        model = "FDEA71KXE4_dim";
                    if (model == "FDEA112KXE4")
                        model = "FDEA112KXE4_dim";
                    if (model == "FDEA140KXE4")
                        model = "FDEA112KXE4_dim";

                    // FDFLA 28 and 45 share the 28 dim image, and 71 keeps its own.
                    if (model == "FDFLA28KXE4")
                        model = "FDFLA28KXE4_dim";
                    if (model == "FDFLA45KXE4")
                        model = "FDFLA28KXE4_dim";
                    if (model == "FDFLA71KXE4")
                        model = "FDFLA71KXE4_dim";

                    // FDFUA 28, 45 and 56 share the 28 dim image, and 71 keeps its own.
                    if (model == "FDFUA28KXE4")
                        model = "FDFUA28KXE4_dim";
                    if (model == "FDFUA45KXE4")
                        model = "FDFUA28KXE4_dim";
                    if (model == "FDFUA56KXE4")
                        model = "FDFUA28KXE4_dim";
                    if (model == "FDFUA71KXE4")
                        model = "FDFUA71KXE4_dim";

                    // The FDCA140 variants follow the spec grouping, with ES4 sharing the EN4
                    // image.
                    if (model == "FDCA140HKXEN4")
                        model = "FDCA140HKXEN4_dim";
                    if (model == "FDCA140HKXES4")
                        model = "FDCA140HKXEN4_dim";
                    if (model == "FDCA140HKXEN4R")
                        model = "FDCA140HKXEN4R_dim";
                    if (model == "FDCA140HKXES4R")
                        model = "FDCA140HKXES4R_dim";
                    if (model == "FDCA160HKXES4R")
                        model = "FDCA160HKXES4R_dim";
                    // The HKXRE4BR dim groupings match spec: 224 to 335, then the no-hyphen K
                    // variant with 400 and 450, then 504/560 and 615/680.
                    if (model == "FDCA224HKXRE4BR")
                        model = "FDCA224HKXRE4BR_dim";
                    if (model == "FDCA280HKXRE4BR")
                        model = "FDCA224HKXRE4BR_dim";
                    if (model == "FDCA335HKXRE4BR")
                        model = "FDCA224HKXRE4BR_dim";
                    if (model == "FDCA335HKXRE4BRK")
                        model = "FDCA335HKXRE4BR_dim";
                    if (model == "FDCA400HKXRE4BR")
                        model = "FDCA335HKXRE4BR_dim";
                    if (model == "FDCA450HKXRE4BR")
                        model = "FDCA335HKXRE4BR_dim";
                    if (model == "FDCA504HKXRE4BR")
                        model = "FDCA504HKXRE4BR_dim";
                    if (model == "FDCA560HKXRE4BR")
                        model = "FDCA504HKXRE4BR_dim";
                    if (model == "FDCA615HKXRE4BR")
                        model = "FDCA615HKXRE4BR_dim";
                    if (model == "FDCA680HKXRE4BR")
                        model = "FDCA615HKXRE4BR_dim";
                    if (model == "FDCA224HKXE4BR")
                        model = "FDCA224HKXE4BR_dim";
                    if (model == "FDCA280HKXE4BR")
                        model = "FDCA224HKXE4BR_dim";
                    if (model == "FDCA335HKXE4BR")
                        model = "FDCA224HKXE4BR_dim";
                    // In dim the K image is spelled FDCA335HKXE4BRK_dim without a hyphen, unlike
                    // the spec image name for the same group. The files on disk must use each
                    // spelling exactly as built here.
                    if (model == "FDCA335HKXE4BRK")
                        model = "FDCA335HKXE4BRK_dim";
                    if (model == "FDCA400HKXE4BR")
                        model = "FDCA335HKXE4BRK_dim";
                    if (model == "FDCA450HKXE4BR")
                        model = "FDCA335HKXE4BRK_dim";
                    if (model == "FDCA504HKXE4BR")
                        model = "FDCA504HKXE4BR_dim";
                    if (model == "FDCA560HKXE4BR")
                        model = "FDCA504HKXE4BR_dim";
                    if (model == "FDCA615HKXE4BR")
                        model = "FDCA615HKXE4BR_dim";
                    if (model == "FDCA680HKXE4BR")
                        model = "FDCA615HKXE4BR_dim";
                    // The HKXRE4 dim groupings match spec, with the K variant matched only in its
                    // hyphenated form.
                    if (model == "FDCA224HKXRE4")
                        model = "FDCA224HKXRE4_dim";
                    if (model == "FDCA280HKXRE4")
                        model = "FDCA224HKXRE4_dim";
                    if (model == "FDCA335HKXRE4")
                        model = "FDCA224HKXRE4_dim";
                    if (model == "FDCA335HKXRE4-K")
                        model = "FDCA335HKXRE4-K_dim";
                    if (model == "FDCA400HKXRE4")
                        model = "FDCA335HKXRE4-K_dim";
                    if (model == "FDCA450HKXRE4")
                        model = "FDCA335HKXRE4-K_dim";
                    if (model == "FDCA504HKXRE4")
                        model = "FDCA504HKXRE4_dim";
                    if (model == "FDCA560HKXRE4")
                        model = "FDCA504HKXRE4_dim";
                    if (model == "FDCA615HKXRE4")
                        model = "FDCA615HKXRE4_dim";
                    if (model == "FDCA680HKXRE4")
                        model = "FDCA615HKXRE4_dim";
                    // The HKXE4 dim groupings match spec. For example, FDCA560HKXE4 becomes
                    // FDCA504HKXE4_dim.
                    if (model == "FDCA224HKXE4")
                        model = "FDCA224HKXE4_dim";
                    if (model == "FDCA280HKXE4")
                        model = "FDCA224HKXE4_dim";
                    if (model == "FDCA335HKXE4")
                        model = "FDCA224HKXE4_dim";
                    if (model == "FDCA335HKXE4-K")
                        model = "FDCA335HKXE4-K_dim";
                    if (model == "FDCA400HKXE4")
                        model = "FDCA335HKXE4-K_dim";
                    if (model == "FDCA450HKXE4")
                        model = "FDCA335HKXE4-K_dim";
                    if (model == "FDCA504HKXE4")
                        model = "FDCA504HKXE4_dim";
                    if (model == "FDCA560HKXE4")
                        model = "FDCA504HKXE4_dim";
                    if (model == "FDCA615HKXE4")
                        model = "FDCA615HKXE4_dim";
                    if (model == "FDCA680HKXE4")
                        model = "FDCA615HKXE4_dim";

                    // These DIS and DOS codes map to BranchPipeSet1_dim. Because they are renamed
                    // here, the final switch no longer sees the original codes on a dim request.
                    // So DIS-22-1G with dim needs tech\BranchPipeSet1_dim.tif to exist, while with
                    // spec it is accepted without a file.
                    if (model == "DIS-22-1G")
                        model = "BranchPipeSet1_dim";
                    if (model == "DIS-180-1G")
                        model = "BranchPipeSet1_dim";
                    if (model == "DIS-371-1G")
                        model = "BranchPipeSet1_dim";
                    if (model == "DIS-540-3")
                        model = "BranchPipeSet1_dim";
                    if (model == "DOS-2A-3")
                        model = "BranchPipeSet1_dim";
                    if (model == "DOS-3A-3")
                        model = "BranchPipeSet1_dim";
                    // The HEAD codes map to a second shared image, BranchPipeSet2_dim. The same
                    // rule applies: with dim the file must exist, while other kinds accept these
                    // codes without a file.
                    if (model == "HEAD4-22-1G")
                        model = "BranchPipeSet2_dim";
                    if (model == "HEAD6-180-1G")
                        model = "BranchPipeSet2_dim";
                    if (model == "HEAD8-371-2")
                        model = "BranchPipeSet2_dim";
                    if (model == "HEAD8-540-3")
                        model = "BranchPipeSet2_dim";

                    // Unlike the substring test in spec, dim matches FDCL only by exact code. So
                    // 280 and 335 use the 280 image, 400 to 560 use the 400 image, and an unlisted
                    // FDCL size keeps its raw name.
                    if (model == "FDCL280KXZE1")
                        model = "FDCL280KXZE1_dim";
                    if (model == "FDCL335KXZE1")
                        model = "FDCL280KXZE1_dim";
                    if (model == "FDCL400KXZE1")
                        model = "FDCL400KXZE1_dim";
                    if (model == "FDCL450KXZE1")
                        model = "FDCL400KXZE1_dim";
                    if (model == "FDCL475KXZE1")
                        model = "FDCL400KXZE1_dim";
                    if (model == "FDCL500KXZE1")
                        model = "FDCL400KXZE1_dim";
                    if (model == "FDCL560KXZE1")
                        model = "FDCL400KXZE1_dim";

                    // Any code containing KXZX becomes FDC224KXZXE1_dim. This runs after the FDCL
                    // equality tests, whose results contain no KXZX, so they are not rewritten
                    // again. A null model throws NullReferenceException at this test.
                    if (model.Contains("KXZX"))
                        model = "FDC224KXZXE1_dim";

                    // Unlike the case-insensitive pattern in spec, dim lists the M-ending codes
                    // exactly and case-sensitively. A three-digit FDC code ending KXZE1M that is
                    // not listed, or one in lower case, passes unchanged, and its raw name is then
                    // looked up as a file.
                    switch (model)
                    {
                        // Sizes 280 and 335 with the M ending share the 280 M dim image.
                        case "FDC280KXZE1M":
                        case "FDC335KXZE1M":
                            model = "FDC280KXZE1M_dim";
                            break;
                        // Sizes 400 through 560 with the M ending share the 400 M dim image. For
                        // example, FDC500KXZE1M becomes FDC400KXZE1M_dim.
                        case "FDC400KXZE1M":
                        case "FDC450KXZE1M":
                        case "FDC475KXZE1M":
                        case "FDC500KXZE1M":
                        case "FDC560KXZE1M":
                            model = "FDC400KXZE1M_dim";
                            break;
                        default:
                            break;
                    }

                    // FDCB codes with three or four digits, in any case, all use FDCB224KXZE1_dim.
                    // The anchored pattern cannot match any earlier result, because those end in
                    // _dim.
                    if (Regex.IsMatch(model, "^FDCB[\\d]{3,4}KXZE1$", RegexOptions.IgnoreCase))
                        model = "FDCB224KXZE1_dim";


                    #endregion
                    break;
                // The sound case uses only exact equality, with no substring test or pattern. So a
                // null model passes through without an exception, and any unlisted code keeps its
                // raw name. Most codes here get an image of their own rather than a shared one.
                case "sound":
                    #region //KX4

                    // FDTA 28 and 36 share the 28 sound image. Every other FDTA size has its own,
                    // and 160 gains the R ending.
                    if (model == "FDTA28KXE4")
                        model = "FDTA28KXE4_sound";
                    if (model == "FDTA36KXE4")
                        model = "FDTA28KXE4_sound";
                    if (model == "FDTA45KXE4")
                        model = "FDTA45KXE4_sound";
                    if (model == "FDTA56KXE4")
                        model = "FDTA56KXE4_sound";
                    if (model == "FDTA71KXE4")
                        model = "FDTA71KXE4_sound";
                    if (model == "FDTA90KXE4")
                        model = "FDTA90KXE4_sound";
                    if (model == "FDTA112KXE4")
                        model = "FDTA112KXE4_sound";
                    if (model == "FDTA140KXE4")
                        model = "FDTA140KXE4_sound";
                    if (model == "FDTA160KXE4")
                        model = "FDTA160KXE4R_sound";

                    // FDTCA 22 and 28 share the 22 sound image, while 36, 45 and 56 each have
                    // their own.
                    if (model == "FDTCA22KXE4")
                        model = "FDTCA22KXE4_sound";
                    if (model == "FDTCA28KXE4")
                        model = "FDTCA22KXE4_sound";
                    if (model == "FDTCA36KXE4")
                        model = "FDTCA36KXE4_sound";
                    if (model == "FDTCA45KXE4")
                        model = "FDTCA45KXE4_sound";
                    if (model == "FDTCA56KXE4")
                        model = "FDTCA56KXE4_sound";

                    // FDTWA sizes 28, 45 and 56 are accepted in the BR spelling and share the 28
                    // BR image. Sizes 71 through 140 each have their own.
                    if (model == "FDTWA28KXE4BR")
                        model = "FDTWA28KXE4BR_sound";
                    if (model == "FDTWA45KXE4BR")
                        model = "FDTWA28KXE4BR_sound";
                    if (model == "FDTWA56KXE4BR")
                        model = "FDTWA28KXE4BR_sound";
                    if (model == "FDTWA71KXE4")
                        model = "FDTWA71KXE4_sound";
                    if (model == "FDTWA90KXE4")
                        model = "FDTWA90KXE4_sound";
                    if (model == "FDTWA112KXE4")
                        model = "FDTWA112KXE4_sound";
                    if (model == "FDTWA140KXE4")
                        model = "FDTWA140KXE4_sound";

                    // All three FDTQA sizes share FDTQA22KXE4_sound.
                    if (model == "FDTQA22KXE4")
                        model = "FDTQA22KXE4_sound";
                    if (model == "FDTQA28KXE4")
                        model = "FDTQA22KXE4_sound";
                    if (model == "FDTQA36KXE4")
                        model = "FDTQA22KXE4_sound";

                    if (model == "FDUA224KXE4")
                        model = "FDUA224KXE4_sound";
                    if (model == "FDUA280KXE4")
                        model = "FDUA280KXE4_sound";

                    // FDUMA 22 stands alone, 28 and 36 share the 28R image, and 45, 56 and 71
                    // share the 45R image. For example, FDUMA71KXE5 becomes FDUMA45KXE5R_sound.
                    if (model == "FDUMA22KXE5")
                        model = "FDUMA22KXE5R_sound";
                    if (model == "FDUMA28KXE5")
                        model = "FDUMA28KXE5R_sound";
                    if (model == "FDUMA36KXE5")
                        model = "FDUMA28KXE5R_sound";
                    if (model == "FDUMA45KXE5")
                        model = "FDUMA45KXE5R_sound";
                    if (model == "FDUMA56KXE5")
                        model = "FDUMA45KXE5R_sound";
                    if (model == "FDUMA71KXE5")
                        model = "FDUMA45KXE5R_sound";

                    // FDUMA 90, 112 and 140 each have their own R-ending sound image.
                    if (model == "FDUMA90KXE5")
                        model = "FDUMA90KXE5R_sound";
                    if (model == "FDUMA112KXE5")
                        model = "FDUMA112KXE5R_sound";
                    if (model == "FDUMA140KXE5")
                        model = "FDUMA140KXE5R_sound";

                    // FDQSA sound groupings match spec: 22 to 36 use 22R, and 45 and 56 use 45R.
                    if (model == "FDQSA22KXE5")
                        model = "FDQSA22KXE5R_sound";
                    if (model == "FDQSA28KXE5")
                        model = "FDQSA22KXE5R_sound";
                    if (model == "FDQSA36KXE5")
                        model = "FDQSA22KXE5R_sound";
                    if (model == "FDQSA45KXE5")
                        model = "FDQSA45KXE5R_sound";
                    if (model == "FDQSA56KXE5")
                        model = "FDQSA45KXE5R_sound";

                    // FDKA 22 and 28 share an image. Each of the others, including the KXE5-ending
                    // 71, has its own KXE4 or KXE5 sound image.
                    if (model == "FDKA22KXE4")
                        model = "FDKA22KXE4_sound";
                    if (model == "FDKA28KXE4")
                        model = "FDKA22KXE4_sound";
                    if (model == "FDKA36KXE4")
                        model = "FDKA36KXE4_sound";
                    if (model == "FDKA45KXE4")
                        model = "FDKA45KXE4_sound";
                    if (model == "FDKA56KXE4")
                        model = "FDKA56KXE4_sound";
                    if (model == "FDKA71KXE5")
                        model = "FDKA71KXE5_sound";

                    // FDEA 36, 45 and 56 share the 36 image, while 71, 112 and 140 each have their
                    // own.
                    if (model == "FDEA36KXE4")
                        model = "FDEA36KXE4_sound";
                    if (model == "FDEA45KXE4")
                        model = "FDEA36KXE4_sound";
                    if (model == "FDEA56KXE4")
                        model = "FDEA36KXE4_sound";
                    if (model == "FDEA71KXE4")
                        model = "FDEA71KXE4_sound";
                    if (model == "FDEA112KXE4")
                        model = "FDEA112KXE4_sound";
                    if (model == "FDEA140KXE4")
                        model = "FDEA140KXE4_sound";

                    // FDFLA 28 stands alone, and 45 and 71 share the 45 sound image, which is the
                    // reverse of the dim split.
                    if (model == "FDFLA28KXE4")
                        model = "FDFLA28KXE4_sound";
                    if (model == "FDFLA45KXE4")
                        model = "FDFLA45KXE4_sound";
                    if (model == "FDFLA71KXE4")
                        model = "FDFLA45KXE4_sound";

                    // FDFUA 28 stands alone, and 45, 56 and 71 share the 45 sound image.
                    if (model == "FDFUA28KXE4")
                        model = "FDFUA28KXE4_sound";
                    if (model == "FDFUA45KXE4")
                        model = "FDFUA45KXE4_sound";
                    if (model == "FDFUA56KXE4")
                        model = "FDFUA45KXE4_sound";
                    if (model == "FDFUA71KXE4")
                        model = "FDFUA45KXE4_sound";

                    // In the FDCA sound images every listed code has its own file except
                    // FDCA140HKXES4, which uses the EN4 image. Both K spellings, the no-hyphen BRK
                    // and the hyphenated -K, keep their own names.
                    if (model == "FDCA140HKXEN4")
                        model = "FDCA140HKXEN4_sound";
                    if (model == "FDCA140HKXES4")
                        model = "FDCA140HKXEN4_sound";
                    if (model == "FDCA140HKXEN4R")
                        model = "FDCA140HKXEN4R_sound";
                    if (model == "FDCA140HKXES4R")
                        model = "FDCA140HKXES4R_sound";
                    if (model == "FDCA160HKXES4R")
                        model = "FDCA160HKXES4R_sound";
                    if (model == "FDCA224HKXRE4BR")
                        model = "FDCA224HKXRE4BR_sound";
                    if (model == "FDCA280HKXRE4BR")
                        model = "FDCA280HKXRE4BR_sound";
                    if (model == "FDCA335HKXRE4BR")
                        model = "FDCA335HKXRE4BR_sound";
                    if (model == "FDCA335HKXRE4BRK")
                        model = "FDCA335HKXRE4BRK_sound";
                    if (model == "FDCA400HKXRE4BR")
                        model = "FDCA400HKXRE4BR_sound";
                    if (model == "FDCA450HKXRE4BR")
                        model = "FDCA450HKXRE4BR_sound";
                    if (model == "FDCA504HKXRE4BR")
                        model = "FDCA504HKXRE4BR_sound";
                    if (model == "FDCA560HKXRE4BR")
                        model = "FDCA560HKXRE4BR_sound";
                    if (model == "FDCA615HKXRE4BR")
                        model = "FDCA615HKXRE4BR_sound";
                    if (model == "FDCA680HKXRE4BR")
                        model = "FDCA680HKXRE4BR_sound";
                    if (model == "FDCA224HKXE4BR")
                        model = "FDCA224HKXE4BR_sound";
                    if (model == "FDCA280HKXE4BR")
                        model = "FDCA280HKXE4BR_sound";
                    if (model == "FDCA335HKXE4BR")
                        model = "FDCA335HKXE4BR_sound";
                    if (model == "FDCA335HKXE4BRK")
                        model = "FDCA335HKXE4BRK_sound";
                    if (model == "FDCA400HKXE4BR")
                        model = "FDCA400HKXE4BR_sound";
                    if (model == "FDCA450HKXE4BR")
                        model = "FDCA450HKXE4BR_sound";
                    if (model == "FDCA504HKXE4BR")
                        model = "FDCA504HKXE4BR_sound";
                    if (model == "FDCA560HKXE4BR")
                        model = "FDCA560HKXE4BR_sound";
                    if (model == "FDCA615HKXE4BR")
                        model = "FDCA615HKXE4BR_sound";
                    if (model == "FDCA680HKXE4BR")
                        model = "FDCA680HKXE4BR_sound";
                    if (model == "FDCA224HKXRE4")
                        model = "FDCA224HKXRE4_sound";
                    if (model == "FDCA280HKXRE4")
                        model = "FDCA280HKXRE4_sound";
                    if (model == "FDCA335HKXRE4")
                        model = "FDCA335HKXRE4_sound";
                    if (model == "FDCA335HKXRE4-K")
                        model = "FDCA335HKXRE4-K_sound";
                    if (model == "FDCA400HKXRE4")
                        model = "FDCA400HKXRE4_sound";
                    if (model == "FDCA450HKXRE4")
                        model = "FDCA450HKXRE4_sound";
                    if (model == "FDCA504HKXRE4")
                        model = "FDCA504HKXRE4_sound";
                    if (model == "FDCA560HKXRE4")
                        model = "FDCA560HKXRE4_sound";
                    if (model == "FDCA615HKXRE4")
                        model = "FDCA615HKXRE4_sound";
                    if (model == "FDCA680HKXRE4")
                        model = "FDCA680HKXRE4_sound";
                    if (model == "FDCA224HKXE4")
                        model = "FDCA224HKXE4_sound";
                    if (model == "FDCA280HKXE4")
                        model = "FDCA280HKXE4_sound";
                    if (model == "FDCA335HKXE4")
                        model = "FDCA335HKXE4_sound";
                    if (model == "FDCA335HKXE4-K")
                        model = "FDCA335HKXE4-K_sound";
                    if (model == "FDCA400HKXE4")
                        model = "FDCA400HKXE4_sound";
                    if (model == "FDCA450HKXE4")
                        model = "FDCA450HKXE4_sound";
                    if (model == "FDCA504HKXE4")
                        model = "FDCA504HKXE4_sound";
                    if (model == "FDCA560HKXE4")
                        model = "FDCA560HKXE4_sound";
                    if (model == "FDCA615HKXE4")
                        model = "FDCA615HKXE4_sound";
                    if (model == "FDCA680HKXE4")
                        model = "FDCA680HKXE4_sound";

                    // Each FDCL size has its own sound image, matched by exact code, so FDCL codes
                    // outside these seven are not renamed.
                    if (model == "FDCL280KXZE1")
                        model = "FDCL280KXZE1_sound";
                    if (model == "FDCL335KXZE1")
                        model = "FDCL335KXZE1_sound";
                    if (model == "FDCL400KXZE1")
                        model = "FDCL400KXZE1_sound";
                    if (model == "FDCL450KXZE1")
                        model = "FDCL450KXZE1_sound";
                    if (model == "FDCL475KXZE1")
                        model = "FDCL475KXZE1_sound";
                    if (model == "FDCL500KXZE1")
                        model = "FDCL500KXZE1_sound";
                    if (model == "FDCL560KXZE1")
                        model = "FDCL560KXZE1_sound";

                    // The three KXZX sizes are matched exactly here, each with its own image,
                    // instead of by the substring test used in spec and dim.
                    if (model == "FDC224KXZXE1")
                        model = "FDC224KXZXE1_sound";
                    if (model == "FDC280KXZXE1")
                        model = "FDC280KXZXE1_sound";
                    if (model == "FDC335KXZXE1")
                        model = "FDC335KXZXE1_sound";
                    #endregion
                    break;
                // Only the FDUA, FDUMA and FDQSA series have fan images. Any other code, for
                // example FDTA28KXE4 with fan, passes unchanged and is looked up as
                // tech\FDTA28KXE4.tif.
                case "fan":
                    #region //KX4
                    if (model == "FDUA224KXE4")
                        model = "FDUA224KXE4_fan";
                    if (model == "FDUA280KXE4")
                        model = "FDUA280KXE4_fan";

                    // FDUMA 28 and 36 share the 28R image, and 45 and 56 share the 45R image.
                    // Sizes 22, 71, 90, 112 and 140 each have their own.
                    if (model == "FDUMA22KXE5")
                        model = "FDUMA22KXE5R_fan";
                    if (model == "FDUMA28KXE5")
                        model = "FDUMA28KXE5R_fan";
                    if (model == "FDUMA36KXE5")
                        model = "FDUMA28KXE5R_fan";
                    if (model == "FDUMA45KXE5")
                        model = "FDUMA45KXE5R_fan";
                    if (model == "FDUMA56KXE5")
                        model = "FDUMA45KXE5R_fan";
                    if (model == "FDUMA71KXE5")
                        model = "FDUMA71KXE5R_fan";
                    if (model == "FDUMA90KXE5")
                        model = "FDUMA90KXE5R_fan";
                    if (model == "FDUMA112KXE5")
                        model = "FDUMA112KXE5R_fan";
                    if (model == "FDUMA140KXE5")
                        model = "FDUMA140KXE5R_fan";

                    // FDQSA fan groupings match spec: 22 to 36 use 22R, and 45 and 56 use 45R.
                    if (model == "FDQSA22KXE5")
                        model = "FDQSA22KXE5R_fan";
                    if (model == "FDQSA28KXE5")
                        model = "FDQSA22KXE5R_fan";
                    if (model == "FDQSA36KXE5")
                        model = "FDQSA22KXE5R_fan";
                    if (model == "FDQSA45KXE5")
                        model = "FDQSA45KXE5R_fan";
                    if (model == "FDQSA56KXE5")
                        model = "FDQSA45KXE5R_fan";

                    #endregion
                    break;
                // The air case covers the FDTA, FDTCA, FDTWA, FDTQA, FDKA and FDEA series. Codes
                // outside the lists below keep their raw names.
                case "air":
                    #region //KX4
                    // The FDTA air groupings match spec, including the R ending for size 160.
                    if (model == "FDTA28KXE4")
                        model = "FDTA28KXE4_air";
                    if (model == "FDTA36KXE4")
                        model = "FDTA28KXE4_air";
                    if (model == "FDTA45KXE4")
                        model = "FDTA45KXE4_air";
                    if (model == "FDTA56KXE4")
                        model = "FDTA45KXE4_air";
                    if (model == "FDTA71KXE4")
                        model = "FDTA45KXE4_air";
                    if (model == "FDTA90KXE4")
                        model = "FDTA90KXE4_air";
                    if (model == "FDTA112KXE4")
                        model = "FDTA112KXE4_air";
                    if (model == "FDTA140KXE4")
                        model = "FDTA112KXE4_air";
                    if (model == "FDTA160KXE4")
                        model = "FDTA160KXE4R_air";

                    // FDTCA 22 and 28 share the 22 air image, while 36, 45 and 56 each have their
                    // own.
                    if (model == "FDTCA22KXE4")
                        model = "FDTCA22KXE4_air";
                    if (model == "FDTCA28KXE4")
                        model = "FDTCA22KXE4_air";
                    if (model == "FDTCA36KXE4")
                        model = "FDTCA36KXE4_air";
                    if (model == "FDTCA45KXE4")
                        model = "FDTCA45KXE4_air";
                    if (model == "FDTCA56KXE4")
                        model = "FDTCA56KXE4_air";

                    // Only FDTWA 71, 112 and 140 are listed, each with its own image. FDTWA90KXE4
                    // and the BR-ending sizes pass unchanged and are looked up under their raw
                    // names.
                    if (model == "FDTWA71KXE4")
                        model = "FDTWA71KXE4_air";
                    if (model == "FDTWA112KXE4")
                        model = "FDTWA112KXE4_air";
                    if (model == "FDTWA140KXE4")
                        model = "FDTWA140KXE4_air";

                    // Each FDTQA size has its own air image.
                    if (model == "FDTQA22KXE4")
                        model = "FDTQA22KXE4_air";
                    if (model == "FDTQA28KXE4")
                        model = "FDTQA28KXE4_air";
                    if (model == "FDTQA36KXE4")
                        model = "FDTQA36KXE4_air";

                    // FDKA 22 and 28 share the 22 air image, and the remaining sizes, including
                    // the KXE5-ending 71, each have their own.
                    if (model == "FDKA22KXE4")
                        model = "FDKA22KXE4_air";
                    if (model == "FDKA28KXE4")
                        model = "FDKA22KXE4_air";
                    if (model == "FDKA36KXE4")
                        model = "FDKA36KXE4_air";
                    if (model == "FDKA45KXE4")
                        model = "FDKA45KXE4_air";
                    if (model == "FDKA56KXE4")
                        model = "FDKA56KXE4_air";
                    if (model == "FDKA71KXE5")
                        model = "FDKA71KXE5_air";

                    // FDEA 36 and 45 share the 36 air image, and 56, 71, 112 and 140 each have
                    // their own.
                    if (model == "FDEA36KXE4")
                        model = "FDEA36KXE4_air";
                    if (model == "FDEA45KXE4")
                        model = "FDEA36KXE4_air";
                    if (model == "FDEA56KXE4")
                        model = "FDEA56KXE4_air";
                    if (model == "FDEA71KXE4")
                        model = "FDEA71KXE4_air";
                    if (model == "FDEA112KXE4")
                        model = "FDEA112KXE4_air";
                    if (model == "FDEA140KXE4")
                        model = "FDEA140KXE4_air";

                    #endregion
                    break;
                // The limit case covers the FDC KXZE1 series and the FDCA series. FDCL, KXZX,
                // M-ending and FDCB codes have no entries here and keep their raw names. All seven
                // FDC sizes use FDC280KXZE1_limit.
                case "limit":
                    #region //KX4
                    if (model == "FDC280KXZE1")
                        model = "FDC280KXZE1_limit";
                    if (model == "FDC335KXZE1")
                        model = "FDC280KXZE1_limit";
                    if (model == "FDC400KXZE1")
                        model = "FDC280KXZE1_limit";
                    if (model == "FDC450KXZE1")
                        model = "FDC280KXZE1_limit";
                    if (model == "FDC475KXZE1")
                        model = "FDC280KXZE1_limit";
                    if (model == "FDC500KXZE1")
                        model = "FDC280KXZE1_limit";
                    if (model == "FDC560KXZE1")
                        model = "FDC280KXZE1_limit";


                    // The FDCA140 limit images follow the same EN4/ES4 sharing as the other kinds.
                    if (model == "FDCA140HKXEN4")
                        model = "FDCA140HKXEN4_limit";
                    if (model == "FDCA140HKXES4")
                        model = "FDCA140HKXEN4_limit";
                    if (model == "FDCA140HKXEN4R")
                        model = "FDCA140HKXEN4R_limit";
                    if (model == "FDCA140HKXES4R")
                        model = "FDCA140HKXES4R_limit";
                    if (model == "FDCA160HKXES4R")
                        model = "FDCA160HKXES4R_limit";
                    // The limit groups split the HKXRE4BR sizes differently from spec. 224, 280
                    // and 335 use 224, and the K variant uses the 335 image. 400, 450 and 504
                    // share the 400 image, and 560, 615 and 680 share the 560 image.
                    if (model == "FDCA224HKXRE4BR")
                        model = "FDCA224HKXRE4BR_limit";
                    if (model == "FDCA280HKXRE4BR")
                        model = "FDCA224HKXRE4BR_limit";
                    if (model == "FDCA335HKXRE4BR")
                        model = "FDCA224HKXRE4BR_limit";
                    if (model == "FDCA335HKXRE4BRK")
                        model = "FDCA335HKXRE4BR_limit";
                    if (model == "FDCA400HKXRE4BR")
                        model = "FDCA400HKXRE4BR_limit";
                    if (model == "FDCA450HKXRE4BR")
                        model = "FDCA400HKXRE4BR_limit";
                    if (model == "FDCA504HKXRE4BR")
                        model = "FDCA400HKXRE4BR_limit";
                    if (model == "FDCA560HKXRE4BR")
                        model = "FDCA560HKXRE4BR_limit";
                    if (model == "FDCA615HKXRE4BR")
                        model = "FDCA560HKXRE4BR_limit";
                    if (model == "FDCA680HKXRE4BR")
                        model = "FDCA560HKXRE4BR_limit";
                    // In HKXE4BR the K variant joins 224, 280 and 335 on the 224 image. 400, 450
                    // and 504 share FDCA504HKXE4BR_limit, and 560, 615 and 680 share the 560
                    // image.
                    if (model == "FDCA224HKXE4BR")
                        model = "FDCA224HKXE4BR_limit";
                    if (model == "FDCA280HKXE4BR")
                        model = "FDCA224HKXE4BR_limit";
                    if (model == "FDCA335HKXE4BR")
                        model = "FDCA224HKXE4BR_limit";
                    if (model == "FDCA335HKXE4BRK")
                        model = "FDCA224HKXE4BR_limit";
                    if (model == "FDCA400HKXE4BR")
                        model = "FDCA504HKXE4BR_limit";
                    if (model == "FDCA450HKXE4BR")
                        model = "FDCA504HKXE4BR_limit";
                    if (model == "FDCA504HKXE4BR")
                        model = "FDCA504HKXE4BR_limit";
                    if (model == "FDCA560HKXE4BR")
                        model = "FDCA560HKXE4BR_limit";
                    if (model == "FDCA615HKXE4BR")
                        model = "FDCA560HKXE4BR_limit";
                    if (model == "FDCA680HKXE4BR")
                        model = "FDCA560HKXE4BR_limit";
                    // 224, 280, 335 and the hyphenated K variant share the 224 image, 400 and 450
                    // share the 400 image, and 504 through 680 share the 504 image.
                    if (model == "FDCA224HKXRE4")
                        model = "FDCA224HKXRE4_limit";
                    if (model == "FDCA280HKXRE4")
                        model = "FDCA224HKXRE4_limit";
                    if (model == "FDCA335HKXRE4")
                        model = "FDCA224HKXRE4_limit";
                    if (model == "FDCA335HKXRE4-K")
                        model = "FDCA224HKXRE4_limit";
                    if (model == "FDCA400HKXRE4")
                        model = "FDCA400HKXRE4_limit";
                    if (model == "FDCA450HKXRE4")
                        model = "FDCA400HKXRE4_limit";
                    if (model == "FDCA504HKXRE4")
                        model = "FDCA504HKXRE4_limit";
                    if (model == "FDCA560HKXRE4")
                        model = "FDCA504HKXRE4_limit";
                    if (model == "FDCA615HKXRE4")
                        model = "FDCA504HKXRE4_limit";
                    if (model == "FDCA680HKXRE4")
                        model = "FDCA504HKXRE4_limit";
                    // 224 through the hyphenated K variant use the 224 image, and 400 and 450 use
                    // the 400 image. FDCA504HKXE4 maps to FDCA560HKXE4_limit, the image that 560,
                    // 615 and 680 also use.
                    if (model == "FDCA224HKXE4")
                        model = "FDCA224HKXE4_limit";
                    if (model == "FDCA280HKXE4")
                        model = "FDCA224HKXE4_limit";
                    if (model == "FDCA335HKXE4")
                        model = "FDCA224HKXE4_limit";
                    if (model == "FDCA335HKXE4-K")
                        model = "FDCA224HKXE4_limit";
                    if (model == "FDCA400HKXE4")
                        model = "FDCA400HKXE4_limit";
                    if (model == "FDCA450HKXE4")
                        model = "FDCA400HKXE4_limit";
                    if (model == "FDCA504HKXE4")
                        model = "FDCA560HKXE4_limit";
                    if (model == "FDCA560HKXE4")
                        model = "FDCA560HKXE4_limit";
                    if (model == "FDCA615HKXE4")
                        model = "FDCA560HKXE4_limit";
                    if (model == "FDCA680HKXE4")
                        model = "FDCA560HKXE4_limit";
                    #endregion
                    break;
                // limit_1 covers only the FDC, FDCL and KXZX codes plus the two patterns. A null
                // model passes the equality tests but throws ArgumentNullException in the first
                // pattern test. All seven FDC sizes share the 280 image.
                case "limit_1":
                    #region //KX4
                    if (model == "FDC280KXZE1")
                        model = "FDC280KXZE1_limit_1";
                    if (model == "FDC335KXZE1")
                        model = "FDC280KXZE1_limit_1";
                    if (model == "FDC400KXZE1")
                        model = "FDC280KXZE1_limit_1";
                    if (model == "FDC450KXZE1")
                        model = "FDC280KXZE1_limit_1";
                    if (model == "FDC475KXZE1")
                        model = "FDC280KXZE1_limit_1";
                    if (model == "FDC500KXZE1")
                        model = "FDC280KXZE1_limit_1";
                    if (model == "FDC560KXZE1")
                        model = "FDC280KXZE1_limit_1";

                    // FDCL 280, 335 and 400 share the 280 image, and 450 to 560 share the 450
                    // image. This split differs from dim, where 400 goes with the larger sizes.
                    if (model == "FDCL280KXZE1")
                        model = "FDCL280KXZE1_limit_1";
                    if (model == "FDCL335KXZE1")
                        model = "FDCL280KXZE1_limit_1";
                    if (model == "FDCL400KXZE1")
                        model = "FDCL280KXZE1_limit_1";
                    if (model == "FDCL450KXZE1")
                        model = "FDCL450KXZE1_limit_1";
                    if (model == "FDCL475KXZE1")
                        model = "FDCL450KXZE1_limit_1";
                    if (model == "FDCL500KXZE1")
                        model = "FDCL450KXZE1_limit_1";
                    if (model == "FDCL560KXZE1")
                        model = "FDCL450KXZE1_limit_1";

                    // All three KXZX sizes, matched exactly, use FDC224KXZXE1_limit_1.
                    if (model == "FDC224KXZXE1")
                        model = "FDC224KXZXE1_limit_1";
                    if (model == "FDC280KXZXE1")
                        model = "FDC224KXZXE1_limit_1";
                    if (model == "FDC335KXZXE1")
                        model = "FDC224KXZXE1_limit_1";

                    // Any FDC code with three digits and the KXZE1M ending, in any case, uses the
                    // 280 M image. This pattern accepts more than the fixed list in the dim case.
                    if (Regex.IsMatch(model, "^FDC[\\d]{3}KXZE1M$", RegexOptions.IgnoreCase))
                        model = "FDC280KXZE1M_limit_1";

                    // Three- or four-digit FDCB codes all use the 224 FDCB image. The anchors keep
                    // earlier _limit_1 results from matching.
                    if (Regex.IsMatch(model, "^FDCB[\\d]{3,4}KXZE1$", RegexOptions.IgnoreCase))
                        model = "FDCB224KXZE1_limit_1";

                    #endregion
                    break;
                // limit_2 repeats the limit_1 groupings exactly, with the _limit_2 suffix,
                // including the same null behaviour at the pattern tests.
                case "limit_2":
                    #region //KX4
                    if (model == "FDC280KXZE1")
                        model = "FDC280KXZE1_limit_2";
                    if (model == "FDC335KXZE1")
                        model = "FDC280KXZE1_limit_2";
                    if (model == "FDC400KXZE1")
                        model = "FDC280KXZE1_limit_2";
                    if (model == "FDC450KXZE1")
                        model = "FDC280KXZE1_limit_2";
                    if (model == "FDC475KXZE1")
                        model = "FDC280KXZE1_limit_2";
                    if (model == "FDC500KXZE1")
                        model = "FDC280KXZE1_limit_2";
                    if (model == "FDC560KXZE1")
                        model = "FDC280KXZE1_limit_2";

                    // FDCL 280 to 400 share the 280 image, and 450 to 560 share the 450 image, as
                    // in limit_1.
                    if (model == "FDCL280KXZE1")
                        model = "FDCL280KXZE1_limit_2";
                    if (model == "FDCL335KXZE1")
                        model = "FDCL280KXZE1_limit_2";
                    if (model == "FDCL400KXZE1")
                        model = "FDCL280KXZE1_limit_2";
                    if (model == "FDCL450KXZE1")
                        model = "FDCL450KXZE1_limit_2";
                    if (model == "FDCL475KXZE1")
                        model = "FDCL450KXZE1_limit_2";
                    if (model == "FDCL500KXZE1")
                        model = "FDCL450KXZE1_limit_2";
                    if (model == "FDCL560KXZE1")
                        model = "FDCL450KXZE1_limit_2";

                    // All three exact KXZX sizes use the 224 image.
                    if (model == "FDC224KXZXE1")
                        model = "FDC224KXZXE1_limit_2";
                    if (model == "FDC280KXZXE1")
                        model = "FDC224KXZXE1_limit_2";
                    if (model == "FDC335KXZXE1")
                        model = "FDC224KXZXE1_limit_2";

                    // Three-digit, case-insensitive M-ending FDC codes share the 280 M limit_2
                    // image.
                    if (Regex.IsMatch(model, "^FDC[\\d]{3}KXZE1M$", RegexOptions.IgnoreCase))
                        model = "FDC280KXZE1M_limit_2";

                    // FDCB codes with three or four digits share the 224 limit_2 image.
                    if (Regex.IsMatch(model, "^FDCB[\\d]{3,4}KXZE1$", RegexOptions.IgnoreCase))
                        model = "FDCB224KXZE1_limit_2";

                    #endregion
                    break;
                // limit_3 again repeats the limit_1 groupings, with the _limit_3 suffix.
                case "limit_3":
                    #region //KX4
                    if (model == "FDC280KXZE1")
                        model = "FDC280KXZE1_limit_3";
                    if (model == "FDC335KXZE1")
                        model = "FDC280KXZE1_limit_3";
                    if (model == "FDC400KXZE1")
                        model = "FDC280KXZE1_limit_3";
                    if (model == "FDC450KXZE1")
                        model = "FDC280KXZE1_limit_3";
                    if (model == "FDC475KXZE1")
                        model = "FDC280KXZE1_limit_3";
                    if (model == "FDC500KXZE1")
                        model = "FDC280KXZE1_limit_3";
                    if (model == "FDC560KXZE1")
                        model = "FDC280KXZE1_limit_3";

                    // FDCL 280 to 400 use the 280 image, and 450 to 560 use the 450 image.
                    if (model == "FDCL280KXZE1")
                        model = "FDCL280KXZE1_limit_3";
                    if (model == "FDCL335KXZE1")
                        model = "FDCL280KXZE1_limit_3";
                    if (model == "FDCL400KXZE1")
                        model = "FDCL280KXZE1_limit_3";
                    if (model == "FDCL450KXZE1")
                        model = "FDCL450KXZE1_limit_3";
                    if (model == "FDCL475KXZE1")
                        model = "FDCL450KXZE1_limit_3";
                    if (model == "FDCL500KXZE1")
                        model = "FDCL450KXZE1_limit_3";
                    if (model == "FDCL560KXZE1")
                        model = "FDCL450KXZE1_limit_3";

                    // The three KXZX sizes share the 224 limit_3 image.
                    if (model == "FDC224KXZXE1")
                        model = "FDC224KXZXE1_limit_3";
                    if (model == "FDC280KXZXE1")
                        model = "FDC224KXZXE1_limit_3";
                    if (model == "FDC335KXZXE1")
                        model = "FDC224KXZXE1_limit_3";

                    // M-ending FDC codes with three digits, in any case, share the 280 M limit_3
                    // image.
                    if (Regex.IsMatch(model, "^FDC[\\d]{3}KXZE1M$", RegexOptions.IgnoreCase))
                        model = "FDC280KXZE1M_limit_3";

                    // FDCB codes with three or four digits share the 224 limit_3 image.
                    if (Regex.IsMatch(model, "^FDCB[\\d]{3,4}KXZE1$", RegexOptions.IgnoreCase))
                        model = "FDCB224KXZE1_limit_3";

                    #endregion
                    break;
                // For an unrecognised or null kind the model is not renamed, so the lookup below
                // searches for a file named exactly after the code, with no suffix.
                default:
                    break;
            }
            // This second switch works on the possibly rewritten name and compares exactly and
            // case-sensitively. A null model goes to the default branch.
            switch (model)
            {
                // These ten codes count as available without any file check. They reach this point
                // unchanged for every kind except dim, which renames them first.
                case "DIS-22-1G":
                case "DIS-180-1G":
                case "DIS-371-1G":
                case "DIS-540-3":
                case "DOS-2A-3":
                case "DOS-3A-3":
                case "HEAD4-22-1G":
                case "HEAD6-180-1G":
                case "HEAD8-371-2":
                case "HEAD8-540-3":
                    // These codes return true without touching the file system, and tFName is set
                    // so the out parameter is assigned on this path.
                    tFName = "";
                    return true;
                default:
                    // The path is built from the startup directory, a backslash-separated tech
                    // folder, the resolved name and a .tif extension. For example, FDTA36KXE4 with
                    // spec gives <startup>\tech\FDTA28KXE4_spec.tif.
                    tFName = Application.StartupPath + @"\tech\" + model + ".tif";
                    // File.Exists returns false rather than throwing when the file is missing, the
                    // path is invalid or access is denied. Every such case falls through to return
                    // false, with tFName still holding the path it checked.
                    if (File.Exists(tFName)) return true;
                    break;
            }
            // This is reached only from the default branch when no file was found. The caller gets
            // false together with the path that was searched.
            return false;
        }
	}
}

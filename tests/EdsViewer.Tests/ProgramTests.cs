/*
 * Runs the whole viewer inside Ui.Run. Each test opens frmMainGUI on the sample, on the small
 * second file or on nothing, clicks menus, and answers the modal dialogs those clicks open. Each
 * dialog answer is registered with Ui.Answer before the click that opens that dialog. The helpers
 * read the object tree two levels deep, area nodes then object nodes, and read list views row by
 * row as text.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EDS.Properties;
using Xunit;

namespace EDS.Tests
{
    /// <summary>
    /// The viewer's jobs, driven through its main window and dialogs as a user drives them.
    /// </summary>
    public class ProgramTests
    {
        static frmMainGUI Start(string pFileName)
        {
            // The status label shows the loaded file's name. Pumping until it does waits for the
            // load to finish, or only for the window to show when there is no file.
            frmMainGUI frm = new frmMainGUI(pFileName);
            frm.Show();
            ToolStripStatusLabel status = Ui.Get<ToolStripStatusLabel>(frm, "stripFileName");
            Assert.True(Ui.PumpUntil(() => frm.Visible && (pFileName == null || status.Text == pFileName)));
            return frm;
        }

        static TreeNode[] Objects(frmMainGUI pFrm)
        {
            // Area nodes are the top level and objects are their children, so sub-entry nodes are
            // not counted.
            return Ui.Get<TreeView>(pFrm, "trvObjects").Nodes.Cast<TreeNode>().SelectMany(area => area.Nodes.Cast<TreeNode>()).ToArray();
        }

        static TreeNode Node(frmMainGUI pFrm, string pSectionName)
        {
            // An object node's text starts with its four hex digits and ' - ', so a section name
            // like 1A00 picks one node.
            return Objects(pFrm).SingleOrDefault(n => n.Text.StartsWith(pSectionName + " - "));
        }

        static TreeNode Selected(frmMainGUI pFrm)
        {
            return Ui.Get<TreeView>(pFrm, "trvObjects").SelectedNode;
        }

        static string[][] Rows(ListView pList)
        {
            return pList.Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();
        }

        static bool[] FileMenusEnabled(frmMainGUI pFrm)
        {
            // These five menus need a loaded file.
            return new[] { "mnuFileAttr", "mnuFilter", "mnuBtnDevInfo", "mnuBtnFind", "mnuBtnFindAgain" }
                .Select(m => Ui.Get<ToolStripMenuItem>(pFrm, m).Enabled).ToArray();
        }

        /// <summary>
        /// Answers the Find dialog: search type pOption, text pFindWhat, then Find.
        /// </summary>
        static void AnswerFind(string pOption, string pFindWhat)
        {
            Ui.Answer<frmFind>(dlg =>
            {
                Ui.Get<RadioButton>(dlg, pOption).Checked = true;
                Ui.Get<TextBox>(dlg, "txtSearchWhat").Text = pFindWhat;
                Ui.Click(dlg, "btnOK");
            });
        }

        [Fact]
        public void StartOpensTheCommandLineFileOnceAndWithoutOneStaysEmpty()
        {
            Ui.Run(() =>
            {
                using (frmMainGUI frm = Start(EdsFiles.Sample))
                {
                    // The timer that opens the command-line file is off once the file has loaded,
                    // so the file is not opened again.
                    Assert.False(Ui.Get<Timer>(frm, "openFileTimer").Enabled);
                    // The area node keyed "0" holds the sample's communication-area objects, in
                    // address order.
                    Assert.Equal(new[] { "1000", "1001", "1005", "1017", "1018", "1800", "1A00" },
                                 Ui.Get<TreeView>(frm, "trvObjects").Nodes["0"].Nodes.Cast<TreeNode>().Select(n => n.Text.Substring(0, 4)));
                    Assert.Equal(10, Objects(frm).Length);
                    Assert.All(FileMenusEnabled(frm), Assert.True);
                }
                using (frmMainGUI frm = Start(null))
                {
                    Assert.Empty(Objects(frm));
                    // Without a file the three area nodes still exist, but they are empty.
                    Assert.Equal(3, Ui.Get<TreeView>(frm, "trvObjects").Nodes.Count);
                    Assert.Equal("", Ui.Get<ToolStripStatusLabel>(frm, "stripFileName").Text);
                    Assert.All(FileMenusEnabled(frm), Assert.False);
                }
            });
        }

        [Fact]
        public void OpenStartsInTheRememberedFolderAndReplacesTheObjects()
        {
            string second = EdsFiles.Write("second.eds", EdsFiles.SECOND);
            Ui.Run(() =>
            {
                using (frmMainGUI frm = Start(second))
                {
                    // Loading a file records its folder, and the open dialog then starts in that
                    // folder.
                    Assert.Equal(Path.GetDirectoryName(second), Settings.Default.LastEdsFileFolder);
                    string[] boxes = null;
                    // The open dialog is matched by its title. Its combo boxes hold the file type
                    // filter and the current folder's name, and the plain ComboBox with empty text
                    // takes the file path.
                    Ui.Answer(f => f.Text == "Select an EDS file", dlg =>
                    {
                        boxes = dlg.Controls.OfType<ComboBox>().Select(b => b.Text).ToArray();
                        dlg.Controls.OfType<ComboBox>().Single(b => b.GetType() == typeof(ComboBox) && b.Text == "").Text = EdsFiles.Sample;
                        dlg.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                    });
                    Ui.Click(frm, "mnuOpen");

                    Assert.Contains("EDS files (*.eds)", boxes);
                    Assert.Contains(Path.GetFileName(Path.GetDirectoryName(second)), boxes);
                    Assert.Equal(EdsFiles.Sample, Ui.Get<ToolStripStatusLabel>(frm, "stripFileName").Text);
                    Assert.Equal(Path.GetDirectoryName(EdsFiles.Sample), Settings.Default.LastEdsFileFolder);
                    Assert.Equal(10, Objects(frm).Length);
                    // The second file's 0x2100 is gone, so opening replaces the objects rather
                    // than adding to them.
                    Assert.Null(Node(frm, "2100"));
                }
            });
        }

        [Fact]
        public void SelectingAnObjectShowsItsEntriesMappingAndPicture()
        {
            Ui.Run(() =>
            {
                using (frmMainGUI frm = Start(EdsFiles.Sample))
                {
                    TreeView tree = Ui.Get<TreeView>(frm, "trvObjects");
                    ListView list = Ui.Get<ListView>(frm, "lstObjDetails");
                    SplitContainer split = Ui.Get<SplitContainer>(frm, "splitObjView");
                    // After loading, the first object is selected and its row fills the details
                    // list.
                    Assert.Same(Node(frm, "1000"), tree.SelectedNode);
                    Assert.Equal("Device Profile Number = 0x191", Rows(list).Single()[10]);
                    // 0x1000 has no PDOMapping key, so it is not mappable.
                    Assert.Equal("N", Rows(list).Single()[8]);
                    Assert.False(split.Panel2Collapsed);

                    tree.SelectedNode = Node(frm, "1018");
                    Assert.Equal("EDS Object: 0x1018 - RECORD - Identity object", list.Groups[0].Header);
                    // An object with entries fills one row per entry, with the sub-index in column
                    // 0.
                    Assert.Equal(new[] { "0x0", "0x1", "0x2" }, Rows(list).Select(r => r[0]));
                    Assert.Equal("Major=1, Minor=2", Rows(list)[2][10]);

                    tree.SelectedNode = Node(frm, "1800");
                    // A PDO parameter object adds a second group for its mapping object. Column 1
                    // shows which object each row belongs to: three rows of 0x1800 and two of
                    // 0x1A00.
                    Assert.Equal("Mapping EDS Object: 0x1A00 - RECORD - TPDO mapping parameter", list.Groups[1].Header);
                    Assert.Equal(new[] { "0x1800", "0x1800", "0x1800", "0x1A00", "0x1A00" }, Rows(list).Select(r => r[1]));

                    tree.SelectedNode = Node(frm, "2000");
                    Assert.Empty(list.Groups[1].Items);
                    // A manufacturer object has no rows in the mapping group, and the second panel
                    // collapses.
                    Assert.True(split.Panel2Collapsed);
                }
            });
        }

        [Fact]
        public void FilterShowsOnlyWhatPassesAndCancelChangesNothing()
        {
            Ui.Run(() =>
            {
                using (frmMainGUI frm = Start(EdsFiles.Sample))
                {
                    ToolStripStatusLabel notifier = Ui.Get<ToolStripStatusLabel>(frm, "stripFilterNotifier");
                    // The filter notifier is hidden while every flag is shown.
                    Assert.False(notifier.Visible);

                    Ui.Answer<frmFilter>(dlg => { Ui.Click(dlg, "btnClearAll"); Ui.Click(dlg, "btnOK"); });
                    Ui.Click(frm, "mnuFilter");
                    // Clearing every box hides every object and shows the notifier.
                    Assert.Empty(Objects(frm));
                    Assert.True(notifier.Visible);

                    bool[] enabled = null;
                    Ui.Answer<frmFilter>(dlg =>
                    {
                        // Boxes for types the sample lacks, SDO server and RPDO communication, are
                        // disabled, while TPDO mapping and the standard family are present.
                        enabled = new[] { "chkTPdoMap", "chkStandart", "chkSdoServer", "chkRPdoComm" }.Select(c => Ui.Get<CheckBox>(dlg, c).Enabled).ToArray();
                        Ui.Click(dlg, "btnCheckAll");
                        Ui.Get<CheckBox>(dlg, "chkTPdoMap").Checked = false;
                        Ui.Click(dlg, "btnOK");
                    });
                    Ui.Click(frm, "mnuFilter");
                    Assert.Equal(new[] { true, true, false, false }, enabled);
                    // Check all followed by unchecking TPDO mapping hides only 0x1A00, leaving 9
                    // of 10 objects. The notifier stays because not every flag is shown.
                    Assert.Equal(9, Objects(frm).Length);
                    Assert.Null(Node(frm, "1A00"));
                    Assert.True(notifier.Visible);

                    Ui.Answer<frmFilter>(dlg => { Ui.Click(dlg, "btnCheckAll"); Ui.Click(dlg, "btnCancel"); });
                    Ui.Click(frm, "mnuFilter");
                    // Cancel keeps the previous filter even though Check all was clicked.
                    Assert.Null(Node(frm, "1A00"));
                    Assert.True(notifier.Visible);
                }
            });
        }

        [Fact]
        public void FindSelectsTheFirstMatchAndWarnsWhenNothingMatches()
        {
            Ui.Run(() =>
            {
                using (frmMainGUI frm = Start(EdsFiles.Sample))
                {
                    // Address search takes bare hex digits, here in lower case.
                    AnswerFind("optAddress", "1a00");
                    Ui.Click(frm, "mnuBtnFind");
                    Assert.Same(Node(frm, "1A00"), Selected(frm));

                    AnswerFind("optTextual", "vendor");
                    Ui.Click(frm, "mnuBtnFind");
                    // Textual search without case finds 0x2000's name.
                    Assert.Same(Node(frm, "2000"), Selected(frm));

                    string warning = null;
                    // Only the case box changes, so the query stays 'vendor' from the previous
                    // search; case-sensitive, it matches nothing.
                    Ui.Answer<frmFind>(dlg => { Ui.Get<CheckBox>(dlg, "chkCaseSensitive").Checked = true; Ui.Click(dlg, "btnOK"); });
                    Ui.Answer(f => f.Text.StartsWith("Search in"), f => warning = f.Text);
                    Ui.Click(frm, "mnuBtnFind");
                    // The warning's title names the file without its extension, and the selection
                    // stays on 0x2000.
                    Assert.Equal("Search in 'sample'", warning);
                    Assert.Same(Node(frm, "2000"), Selected(frm));
                }
            });
        }

        [Fact]
        public void FindNextAsksForAQueryFirstThenGoesPastTheShownObject()
        {
            Ui.Run(() =>
            {
                using (frmMainGUI frm = Start(EdsFiles.Sample))
                {
                    AnswerFind("optTextual", "parameter");
                    // With no query yet, Find Again opens the Find dialog first; the search then
                    // starts after the selected 0x1000.
                    Ui.Click(frm, "mnuBtnFindAgain");
                    Assert.Same(Node(frm, "1800"), Selected(frm));

                    bool askedAgain = false;
                    Ui.Answer<frmFind>(dlg => askedAgain = true);
                    // The stored query is reused without the dialog, moving past the shown 0x1800.
                    Ui.Click(frm, "mnuBtnFindAgain");
                    Assert.Same(Node(frm, "1A00"), Selected(frm));
                    Assert.False(askedAgain);
                }
            });
        }

        [Fact]
        public void FileAndDeviceInfoListTheirKeysAndMarkMissingOnes()
        {
            Ui.Run(() =>
            {
                using (frmMainGUI frm = Start(EdsFiles.Sample))
                {
                    string title = null;
                    string[][] rows = null;
                    // Both menus open frmFileAttributes, so one handler reads the title and rows
                    // of either.
                    Action<frmFileAttributes> read = dlg => { title = dlg.Text; rows = Rows(Ui.Get<ListView>(dlg, "lsvAttributes")); };

                    Ui.Answer(read);
                    Ui.Click(frm, "mnuFileAttr");
                    Assert.Equal("File Attributes", title);
                    Assert.Equal(11, rows.Length);
                    // Names carry two trailing spaces; there are 11 file keys, the first being
                    // FileName.
                    Assert.Equal(new[] { "FileName  ", "sample.eds" }, rows[0]);

                    Ui.Answer(read);
                    Ui.Click(frm, "mnuBtnDevInfo");
                    Assert.Equal("Device Attributes", title);
                    Assert.Equal(22, rows.Length);
                    Assert.Contains(new[] { "NrOfTXPDO  ", "1" }, rows);
                    // A key the file lacks shows MISSING.
                    Assert.Contains(new[] { "OrderCode  ", "MISSING" }, rows);
                    Assert.Contains(new[] { "ProductName  ", "Sample IO" }, rows);
                }
            });
        }

        [Fact]
        public void AboutShowsTheNameAndVersionAndExitCloses()
        {
            Ui.Run(() =>
            {
                // Not in a using block, because Exit itself disposes the window.
                frmMainGUI frm = Start(null);
                string version = typeof(frmMainGUI).Assembly.GetName().Version.ToString();
                string[] labels = null;
                Ui.Answer<AboutEdsViewer>(dlg =>
                {
                    labels = new[] { Ui.Get<Label>(dlg, "lblName").Text, Ui.Get<Label>(dlg, "lblVersion").Text };
                    Ui.Click(dlg, "btnOK");
                });
                Ui.Click(frm, "mnuAbout");
                // The About name is the window title without the version and the space before it.
                Assert.Equal(frm.Text, labels[0] + " " + version);
                Assert.Equal("Version " + version, labels[1]);

                Ui.Click(frm, "mnuExit");
                // Exit closes the main window and disposes it.
                Assert.True(frm.IsDisposed);
            });
        }
    }
}

/*
 * Runs clsFind over a tree built from the sample file without the main window, then checks the
 * Find dialog's validation and how it turns its controls into a search type. Each tree node
 * carries its clsEdsObject in Tag, and _nodes finds the node for an address. xUnit builds a new
 * instance for each test, so every test gets a fresh tree and an empty _notFound list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace EDS.Tests
{
    public class FindTests
    {
        readonly TreeView _tree = new TreeView();
        readonly Dictionary<uint, TreeNode> _nodes = new Dictionary<uint, TreeNode>();
        /// <summary>
        /// Receives, through clsFind.NoResultsFunc, each query that finds nothing.
        /// </summary>
        readonly List<string> _notFound = new List<string>();

        /// <summary>
        /// The sample's objects under one area node, tagged as the main window tags them.
        /// </summary>
        public FindTests()
        {
            clsEdsLoader loader = new clsEdsLoader();
            loader.LoadFromFile(EdsFiles.Sample);
            TreeNode area = _tree.Nodes.Add("Area");
            foreach (clsEdsObject obj in loader.GetObjectsByFilter(loader.Filter))
            {
                // The loader returns objects sorted by address, so tree order matches address
                // order.
                _nodes[obj.Address] = area.Nodes.Add(obj.ParamName);
                _nodes[obj.Address].Tag = obj;
            }
        }

        TreeNode FindNext(enSearchType pType, string pFindWhat, TreeNode pStartFrom)
        {
            clsFind find = new clsFind();
            find.NoResultsFunc = _notFound.Add;
            // _findParams is private, so reflection sets the query that the Find dialog would
            // otherwise supply.
            typeof(clsFind).GetField("_findParams", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(find, new FindParams { SearchType = pType, FindWhat = pFindWhat });
            // The search starts after pStartFrom; null means no further match.
            return find.FindNextTreeNode(_tree.Nodes, pStartFrom);
        }

        [Fact]
        public void MatchesHexAddressWithoutPrefixAndNamesWithOrWithoutCase()
        {
            TreeNode top = _tree.Nodes[0];
            Assert.Same(_nodes[0x1A00], FindNext(enSearchType.eST_Address, "1a00", top));
            // Address search takes bare hex digits; the 0x form finds nothing and is reported to
            // NoResultsFunc.
            Assert.Null(FindNext(enSearchType.eST_Address, "0x1A00", top));
            Assert.Same(_nodes[0x2000], FindNext(enSearchType.eST_TextualNoCase, "VENDOR", top));
            Assert.Null(FindNext(enSearchType.eST_TextualCaseSensitive, "VENDOR", top));
            Assert.Same(_nodes[0x2000], FindNext(enSearchType.eST_TextualCaseSensitive, "Vendor", top));
            // Only the two failed queries were reported, in the order they ran.
            Assert.Equal(new[] { "0x1A00", "VENDOR" }, _notFound);
        }

        [Fact]
        public void FindNextStartsAfterTheGivenObjectWithoutWrapping()
        {
            // From 0x1000 the first name containing 'parameter' is 0x1800, then 0x1A00. After
            // 0x1A00 the search does not go back to the start.
            Assert.Same(_nodes[0x1800], FindNext(enSearchType.eST_TextualNoCase, "parameter", _nodes[0x1000]));
            Assert.Same(_nodes[0x1A00], FindNext(enSearchType.eST_TextualNoCase, "parameter", _nodes[0x1800]));
            Assert.Null(FindNext(enSearchType.eST_TextualNoCase, "parameter", _nodes[0x1A00]));

            // With sub-entry nodes under 0x1018, find-next from the object searches its entries,
            // and from an entry goes on after that entry, not after its parent.
            TreeNode[] subs = ((clsEdsObject)_nodes[0x1018].Tag).GetSubObjects(new clsIniFileUtil(EdsFiles.Sample))
                .Select(sub => new TreeNode(sub.ParamName) { Tag = sub }).ToArray();
            _nodes[0x1018].Nodes.AddRange(subs);
            Assert.Same(subs[1], FindNext(enSearchType.eST_TextualNoCase, "vendor", _nodes[0x1018]));
            // subs[2], Product code, has no 'vendor', so the next match is 0x2000's node.
            Assert.Same(_nodes[0x2000], FindNext(enSearchType.eST_TextualNoCase, "vendor", subs[1]));
        }

        [Fact]
        public void FindDialogNeedsTextAndHexInAddressModeAndKeepsTheSearchType()
        {
            Ui.Run(() =>
            {
                using (frmFind dlg = new frmFind(new FindParams { SearchType = enSearchType.eST_Address, FindWhat = "" }))
                {
                    Button find = Ui.Get<Button>(dlg, "btnOK");
                    TextBox text = Ui.Get<TextBox>(dlg, "txtSearchWhat");
                    // In address mode, empty text or any non-hex character such as g keeps Find
                    // disabled.
                    Assert.False(find.Enabled);
                    text.Text = "1a0g";
                    Assert.False(find.Enabled);
                    text.Text = "1a00";
                    Assert.True(find.Enabled);

                    Ui.Get<RadioButton>(dlg, "optTextual").Checked = true;
                    Ui.Get<CheckBox>(dlg, "chkCaseSensitive").Checked = true;
                    text.Text = "Id";
                    // Textual mode accepts any non-empty text, and the case box picks the
                    // case-sensitive type.
                    Assert.True(find.Enabled);
                    Assert.Equal(enSearchType.eST_TextualCaseSensitive, dlg.Params.SearchType);

                    Ui.Get<RadioButton>(dlg, "optAddress").Checked = true;
                    // Back in address mode, 'Id' is not hex, so Find is disabled again while the
                    // text stays.
                    Assert.False(find.Enabled);
                    Assert.Equal(enSearchType.eST_Address, dlg.Params.SearchType);
                    Assert.Equal("Id", dlg.Params.FindWhat);
                }
                using (frmFind dlg = new frmFind(new FindParams { SearchType = enSearchType.eST_TextualCaseSensitive, FindWhat = "Id" }))
                {
                    // A case-sensitive starting type checks the case box when the dialog opens.
                    Assert.True(Ui.Get<CheckBox>(dlg, "chkCaseSensitive").Checked);
                    Assert.Equal(enSearchType.eST_TextualCaseSensitive, dlg.Params.SearchType);
                }
            });
        }
    }
}

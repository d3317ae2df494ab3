/*
 * Searches a tree of nodes tagged with clsEdsObject for an address or a parameter name, asking the
 * user for the query through frmFind. The query stays in _findParams between calls, so
 * FindNextTreeNode repeats the last search from a given node and prompts only when no query exists
 * yet. Both entry points set the start marker, run the same depth-first walk and call the
 * NoResultsFunc callback when nothing is found, so that callback must be set before searching.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace EDS
{
    public delegate void NotFoundNotifier(string pFindWhat);

    public enum enSearchType
    {
        /// <summary>
        /// Address searches compare the query with the address as bare hexadecimal, ignoring case:
        /// "1a00" matches 0x1A00, but "0x1A00" matches nothing.
        /// </summary>
        eST_Address,
        eST_TextualNoCase,
        eST_TextualCaseSensitive
    }

    /// <summary>
    /// A find query. It is copied by value, so frmFind edits its own copy.
    /// </summary>
    public struct FindParams
    {
        public enSearchType SearchType;
        public string FindWhat;
    }

    internal class clsFind
    {
        FindParams _findParams;
        NotFoundNotifier _noResultsFunc;
        bool _canceled;
        bool _bStartFound;
        clsEdsObject _startFrom;

        public clsFind()
        {
            _findParams.SearchType = enSearchType.eST_Address;
            _findParams.FindWhat = "";

            _startFrom = null;                        
        }

        public TreeNode FindTreeNode(TreeNodeCollection pSearchIn)
        {
            _startFrom = null;
            // A fresh search starts at the first node and always opens the dialog, even when a
            // query already exists.
            _bStartFound = true;
            _canceled = prvGetFindSettingsFromUser();

            if (!_canceled)
            {
                TreeNode foundNode = prvFindTreeNode(pSearchIn);
                if(foundNode == null)
                    _noResultsFunc(_findParams.FindWhat);
                return foundNode;                
            }

            return null;
        }

        public TreeNode FindNextTreeNode(TreeNodeCollection pSearchIn, TreeNode pStartFrom)
        {
            _startFrom = pStartFrom.Tag as clsEdsObject;
            // A start node without a clsEdsObject tag cannot be located, so the search then starts
            // from the top.
            _bStartFound = (_startFrom == null);
            _canceled = false;

            if (_findParams.FindWhat.Length == 0)
                _canceled = prvGetFindSettingsFromUser();

            if (!_canceled)
            {
                TreeNode foundNode = prvFindTreeNode(pSearchIn);
                if (foundNode == null)
                    _noResultsFunc(_findParams.FindWhat);
                return foundNode;
            }

            return null;
        }

        public NotFoundNotifier NoResultsFunc
        {
            set { _noResultsFunc = value; }
        }

        public bool SearchCanceled
        {
            get { return _canceled; }
        }

        TreeNode prvFindTreeNode(TreeNodeCollection pSearchIn)
        {
            // Walks depth-first in display order, testing each node before its children. Nodes
            // before the start node are passed over, and the walk does not wrap, so a match that
            // lies before the start node is not found.
            foreach(TreeNode node in pSearchIn)
            {
                clsEdsObject nodeObj = node.Tag as clsEdsObject;
                if (nodeObj != null)
                {
                    if(!_bStartFound)
                    {
                        // The start node is recognised by reference, not by Address: sub-entries
                        // report their parent's Address. The start node itself is not tested, but
                        // the nodes under it come after it and are searched.
                        _bStartFound = ReferenceEquals(nodeObj, _startFrom);
                        if (_bStartFound)
                        {
                            TreeNode childNode = prvFindTreeNode(node.Nodes);
                            if (childNode != null)
                                return childNode;
                            // Skips both the match test and the child descent below, since this
                            // subtree has just been searched.
                            continue;
                        }
                    }

                    switch(_findParams.SearchType)
                    {
                        case enSearchType.eST_Address:
                            // _bStartFound is checked together with the match so that only nodes
                            // after the start can be returned; sub-entries share their parent's
                            // Address, so an address search can also land on them.
                            if(string.Compare(string.Format("{0:X}", nodeObj.Address), _findParams.FindWhat, true) == 0 && _bStartFound)
                                return node;
                            break;

                        case enSearchType.eST_TextualNoCase:
                            if(nodeObj.ParamName.ToLower().Contains(_findParams.FindWhat.ToLower()) && _bStartFound)
                                return node;
                            break;

                        case enSearchType.eST_TextualCaseSensitive:
                            if(nodeObj.ParamName.Contains(_findParams.FindWhat) && _bStartFound)
                                return node;
                            break;
                        default:
                            break;
                    }

                }

                // Nodes without a clsEdsObject tag are not tested themselves, but their children
                // are still searched.
                if(node.Nodes.Count > 0)
                {
                    TreeNode foundNode = prvFindTreeNode(node.Nodes);
                    if (foundNode != null)
                        return foundNode;
                }
            }

            return null;
        }

        bool prvGetFindSettingsFromUser()
        {
            bool dlgCanceled = true;
            // The dialog receives a copy of the current query, and only OK replaces _findParams,
            // so canceling keeps the previous query. The method returns true when the dialog is
            // canceled.
            using (frmFind findDlg = new frmFind(_findParams))
            {
                if (DialogResult.OK == findDlg.ShowDialog())
                {
                    _findParams = findDlg.Params;
                    dlgCanceled = false;
                }
            }

            return dlgCanceled;
        }
    }

}

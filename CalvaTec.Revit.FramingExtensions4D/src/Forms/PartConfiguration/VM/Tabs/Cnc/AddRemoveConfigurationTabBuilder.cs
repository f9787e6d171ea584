/*
 * Collects tab settings through chained setter calls and turns them into one
 * TreeViewTabProviderWithAddRemove. The add and remove actions go to its constructor, and the
 * other values are copied onto its properties. Callers start with InitNew, call any setters in any
 * order, then call Build.
 */
using CalvaTec.CommonControls.UI.TreeConfiguration.Classes;
using CalvaTec.Wpf.Extensions.EventsHandlers.WeakAction;

namespace CalvaTec.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class AddRemoveConfigurationTabBuilder
    {
        private string _tagName;
        private string _displayName;
        /// <summary>
        /// Used as the inner image when SetTabInnerImage is never called. Unlike tabs derived from
        /// MouseMoveChangeImageTabBase, this path is copied as is, with no floor or steel folder
        /// swap.
        /// </summary>
        private  string _tabInnerImage = @"pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\SidingNailing_Tab_2D.png";
        private bool _tabOutterImageVisible;
        
        private string _groupBoxDisplayName;

        private WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
        private WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;

        private object _dataContext;

        public static AddRemoveConfigurationTabBuilder InitNew()
        {
            return new AddRemoveConfigurationTabBuilder();
        }

        /// <summary>
        /// Each setter only stores its value and returns the same builder, so calls chain. A later
        /// call to the same setter overwrites the earlier value, and nothing is checked for null.
        /// </summary>
        public AddRemoveConfigurationTabBuilder SetTagName(string tagName)
        {
            this._tagName = tagName;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetDisplayName(string displayName)
        {
            this._displayName = displayName;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetTabInnerImage(string tabInnerImage)
        {
            this._tabInnerImage = tabInnerImage;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetAddTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            _addTabAction = action;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetRemoveTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            this._removeTabAction = action;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetDataContext(object dataContext)
        {
            this._dataContext = dataContext;
            return this;
        }

        /// <summary>
        /// Each call creates a new tab from the current field values, so one builder can produce
        /// several tabs that share the same action and data context references.
        /// </summary>
        public TreeViewTabProviderWithAddRemove Build()
        {
            return new TreeViewTabProviderWithAddRemove(_addTabAction, _removeTabAction)
            {
                TAG = _tagName,
                DisplayName = _displayName,
                TabInnerImage = _tabInnerImage,
                TabOutterImageVisible = _tabOutterImageVisible,
                GroupBoxDisplayName = _groupBoxDisplayName,
                Data = _dataContext
            };
        }
    }
}

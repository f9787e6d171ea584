/*
 * Plain holder for a tree node's display name, tag and two image resource paths, all filled in by
 * the constructor.
 */
using CalvaTec.CommonControls.UI.TreeConfiguration.Classes;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace CalvaTec.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// The properties wrap plain fields and raise no change notification, so a later assignment is
    /// not announced to anything bound to them.
    /// </summary>
    public class TreeNodeInfoVM
    {
        public string PreviewResourceImage { get => _previewResourceImage; set => _previewResourceImage = value; }
        public bool IsVisible { get => _isVisible; set => _isVisible = value; }
        /// <summary>
        /// Stays true unless set after construction, because the constructor leaves it alone.
        /// </summary>
        private bool _isVisible = true;
        private string _displayName;
        private string _resourceImage;
        private string _previewResourceImage;
        public string TAG = "";
        public string DisplayName { get => _displayName; set => _displayName = value; }
        public string ResourceImage { get => _resourceImage; set => _resourceImage = value; }

        public TreeNodeInfoVM(string name, string imageResource, string tag, string previewImageResource)
        {
            _displayName = name;
            _resourceImage = imageResource;
            _previewResourceImage = previewImageResource;
            TAG = tag;
        }
    }
}

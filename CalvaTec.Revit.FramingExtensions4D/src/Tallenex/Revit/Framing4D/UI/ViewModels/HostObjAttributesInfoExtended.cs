/*
 * Extends the host type info with the Revit host type itself, a cached preview image of it and a
 * curtain-wall setting whose control is shown only for curtain wall types. The type and image are
 * excluded from XML. After deserialization, the curtain-wall flag is the only value from this
 * class that remains until FrameHostType is set again.
 */
using System.Windows;
using System.Windows.Media.Imaging;
using System.Xml.Serialization;
using CalvaTec.ElementUtils.ElementTypeUtils;
using CalvaTec.Revit.FramingExtensions4D.FrameHost.HostObjAttributes;
using Autodesk.Revit.DB;

namespace Tallenex.Revit.Framing4D.UI.ViewModels
{
    public class HostObjAttributesInfoExtended : HostObjAttributesInfoBase
    {
        [XmlIgnore]
        public HostObjAttributes FrameHostType { get; set; }

        /// <summary>
        /// HostObj preview img
        /// </summary>
        private BitmapSource _previewImage;
        [XmlIgnore]
        public BitmapSource PreviewImage
        {
            // The image is built once and cached. While FrameHostType is null, or the result is
            // not a BitmapSource, this returns null and retries the build on the next read.
            // Changing FrameHostType later does not refresh an image that is already cached.
            get
            {
                if (_previewImage == null)
                {
                    if (FrameHostType != null)
                    {
                        _previewImage = ElementTypeUtils.GetPreviewImage(FrameHostType, new System.Drawing.Size(256, 256),
                            new System.Drawing.Size(32, 32)) as BitmapSource;
                    }

                }
                return _previewImage;
            }
            set
            {
                _previewImage = value;
            }
        }

        public HostObjAttributesInfoExtended()
        {

        }

        [XmlIgnore] 
        public Visibility IsCurtainWallSettingsVisible
        {
            get
            {
                if (FrameHostType is WallType { Kind: WallKind.Curtain })
                    return Visibility.Visible;

                return Visibility.Collapsed;
            }
        }

        public bool CurtainWallCenterlineIsInCoreLayer { get; set; }

        public HostObjAttributesInfoExtended(HostObjAttributes frameHostType, bool curtainWallCenterlineIsInCoreLayer) : base(frameHostType)
        {

            CurtainWallCenterlineIsInCoreLayer = curtainWallCenterlineIsInCoreLayer;
            FrameHostType = frameHostType;
        }
    }
}

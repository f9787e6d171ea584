/*
 * Drives a combo box that chooses whether point-based elements are filtered as all, face-based
 * only or hosted only. Init builds the three options, each keyed by its enum name and captioned
 * with a localized string. The selected value is not held here: it is read and written through the
 * shared filter configuration. Visibility is set from outside through SetVisibility, but beginners
 * always see the control collapsed.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using CalvaTec.CommonControls.UI.DisplayModel;
using CalvaTec.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using CalvaTec.Revit.FramingExtensions4D.Classes.DataClasses;
using Autodesk.Revit.DB;

namespace CalvaTec.Revit.FramingExtensions4D.Classes.Mark;

public class PointBasedFaceOrHostedFilterComboboxVm : ComboBoxVm<PointFaceOrHostBasedFilter>
{
    private readonly FilterElementsConfiguration _model;

    public PointBasedFaceOrHostedFilterComboboxVm(FilterElementsConfiguration model)
    {
        _model = model;
        Init();
    }

    public PointBasedFaceOrHostedFilterComboboxVm()
    {
        Init();
    }

    private Visibility _isVisible = Visibility.Collapsed;

    private void Init()
    {
        AvailableItems = new ObservableCollection<CalvaTec.Common.Model.DisplayModel<PointFaceOrHostBasedFilter>>
        {
            new((PointFaceOrHostBasedFilter.All).ToString(), Tallenex.Mui.Localization.GetString("globalCaptionAll"), PointFaceOrHostBasedFilter.All),
            new((PointFaceOrHostBasedFilter.Face).ToString(), Tallenex.Mui.Localization.GetString("globalCaptionOnlyFaceBased"), PointFaceOrHostBasedFilter.Face),
            new((PointFaceOrHostBasedFilter.Host).ToString(), Tallenex.Mui.Localization.GetString("globalCaptionOnlyHosted"), PointFaceOrHostBasedFilter.Host),
        };
    }

    /// <summary>
    /// Setting writes straight into the model and raises the change notice, so any other view over
    /// the same configuration reads the new value.
    /// </summary>
    public override PointFaceOrHostBasedFilter CurrentItem
    {
        get => _model.FaceOrHostBasedFilter;
        set
        {
            _model.FaceOrHostBasedFilter = value;
            OnPropertyChanged(nameof(CurrentItem));
        }
    }
    public Visibility IsVisible
    {
        get{
            // This check runs on every read. A beginner gets Collapsed even after
            // SetVisibility(Visible), while the stored value is kept for other proficiency levels.
            if (GLOBAL_SETTINGS.UserProficiencySmartDimensions == CommonControls.UI.UserProficiencyLevel.Beginner)
                return Visibility.Collapsed;

            return _isVisible;
        }
        private set => SetProperty(ref _isVisible, value);
    }

    public void SetVisibility(Visibility visibility)
    {
        IsVisible = visibility;
    }
}

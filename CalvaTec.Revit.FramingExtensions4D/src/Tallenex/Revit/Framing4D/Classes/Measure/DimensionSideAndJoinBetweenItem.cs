/*
 * Describes one row of dimension settings for a group of elements placed in front of, behind or
 * beside the view. It has flags for creating dimensions there and for joining dimensions between
 * positions.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using CalvaTec.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model;
using CalvaTec.Revit.FramingExtensions4D.Annotations;

namespace Tallenex.Revit.Framing4D.Classes.Measure;

public class DimensionSideAndJoinBetweenItem : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler? PropertyChanged;
    public DimensionElementsInViewPosition Position;

    private bool _createDimensions;
    public bool CreateDimensions
    {
        get => _createDimensions;
        set
        {
            _createDimensions = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Unlike CreateDimensions, this raises no change notice, so bound controls don't refresh when
    /// it is set from code.
    /// </summary>
    public bool JoinDimensionsBetweenPositions { get; set; }
    
    /// <summary>
    /// Computed on each read and excluded from XML. The three known positions map to localized
    /// labels, and any other value shows its enum name.
    /// </summary>
    [XmlIgnore]
    public string Name
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Position switch
        {
            DimensionElementsInViewPosition.ElementsInFrontOfView  => Ac.Mui.Localization.GetString("labelFrontElementsInView"),
            DimensionElementsInViewPosition.ElementsBehindView => Ac.Mui.Localization.GetString("labelBackElementsInView"),
            DimensionElementsInViewPosition.SideElementsInView => Ac.Mui.Localization.GetString("labelSideElementsInView"),
            _ => Position.ToString()
        };
    }

    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}   

/*
 * Holds the front, side and back visibility flags for measured geometry and raises a change notice
 * for each flag; front and side are on by default. SettingsChangeed keeps front on and locked
 * whenever side or back is on, and unlocks it once both are off.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace CalvaTec.Revit.FramingExtensions4D.Classes.Measure;

public class VisibilityVM : INotifyPropertyChanged
{
    private bool _back;
    private bool _front = true;
    private bool _isMainGeomentryFrontReadOnly = true;

    private bool _side = true;

    public VisibilityVM()
    {
    }

    /// <summary>
    /// Copies only the three flags; the precast option and the lock keep their defaults.
    /// </summary>
    public VisibilityVM(VisibilityVM from)
    {
        Back = from.Back;
        Front = from.Front;
        Side = from.Side;
    }

    public bool Front
    {
        get => _front;
        set
        {
            _front = value;
            OnPropertyChanged("Front");
        }
    }

    public bool Side
    {
        get => _side;
        set
        {
            _side = value;
            OnPropertyChanged("Side");
        }
    }

    public bool Back
    {
        get => _back;
        set
        {
            _back = value;
            OnPropertyChanged("Back");
        }
    }


    public bool IncludePrecastConcreateToConreate { get; set; }

    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged(string name)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }

    /// <summary>
    /// True means the front checkbox is locked; it is recomputed by SettingsChangeed and not
    /// persisted.
    /// </summary>
    [XmlIgnore]
    public bool IsMainGeomentryFrontReadOnly
    {
        get => _isMainGeomentryFrontReadOnly;
        set
        {
            _isMainGeomentryFrontReadOnly = value;
            OnPropertyChanged(nameof(IsMainGeomentryFrontReadOnly));
        }
    }


    /// <summary>
    /// Example: with Side true, the lock is set and Front is forced to true. With Side and Back
    /// both false, Front is unlocked but keeps its current value. Each set is guarded, so unchanged
    /// values raise no notice, and any exception is swallowed.
    /// </summary>
    public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
    {
        try
        {
            if (Side == false && Back == false)
            {
            
                if (IsMainGeomentryFrontReadOnly)
                    IsMainGeomentryFrontReadOnly = false;
            }
            else
            {
                if (IsMainGeomentryFrontReadOnly == false)
                {
                    IsMainGeomentryFrontReadOnly = true;
                }

                if (Front == false)
                {
                    Front = true;
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// This is a shallow copy, so the clone starts with the same field values, including the same
    /// PropertyChanged subscribers.
    /// </summary>
    public VisibilityVM GetCopy()
    {
        return (VisibilityVM)MemberwiseClone();
    }
}

/*
 * Pairs a text note formula with general text note settings, and calls
 * SynchronizeSelectedWithAvailabale on the formula whenever a non-null formula is assigned.
 */
using CalvaTec.Utilities;
using CalvaTec.WorkshopDrawings.TextNote;
using CalvaTec.WorkshopDrawings.TextNote.TextNoteFormula;

namespace CalvaTec.Revit.FramingDimensioning.BusinessLogic.Model.Rule
{
    public class MainTextNoteSettings
    {
        private TextNoteFormula _formula;

        public TextNoteFormula Formula
        {
            get { return _formula; }
            set
            {
                _formula = value;
                // Null is stored without the call, so readers of Formula must handle null.
                _formula?.SynchronizeSelectedWithAvailabale();
            }
        }

        public TextNoteGeneralSettings TextNoteSettings { get; set; }
    }
}

using Autodesk.Revit.DB;

namespace CalvaTec.Revit.Extentions.Calculate.Heating
{
    /// <summary>
    /// Типоразмер радиатора Revit и его тепловая мощность (Вт).
    /// </summary>
    public class RadiatorSymbolInfo
    {
        /// <summary>Типоразмер семейства радиатора.</summary>
        public FamilySymbol symbol;

        /// <summary>Паспортная тепловая мощность типоразмера, Вт.</summary>
        public double Power;

        /// <summary>
        /// Length of this size variant; its units are set by whoever constructs the record, not
        /// converted here.
        /// </summary>
        public double Length;

        /// <summary>
        /// Создаёт запись типоразмера радиатора с его тепловой мощностью.
        /// </summary>
        /// <param name="symbol">Типоразмер семейства радиатора.</param>
        /// <param name="Power">Тепловая мощность типоразмера, Вт.</param>
        public RadiatorSymbolInfo(FamilySymbol symbol, double Power, double Length)
        {
            this.symbol = symbol;
            this.Power = Power; 
            this.Length = Length;
        }
        /// <summary>
        /// Output is "symbolId=…;Power=…;Length=…" with numbers formatted by the current culture,
        /// so a decimal comma may appear. Throws NullReferenceException when symbol is null.
        /// </summary>
        public override string ToString()
        {
            return $"symbolId={symbol.Id}" +
                $";Power={Power}" +
                $";Length={ Length}";
        }
    }
}

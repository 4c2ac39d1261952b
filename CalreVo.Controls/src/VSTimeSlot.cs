using System;

namespace CalreVo.Controls
{
    /// <summary>
    /// Plage horaire proposée par le menu des heures d'une VSDateTimeBox : de FromTime à ToTime inclus.
    /// Par défaut, la journée entière.
    /// </summary>
    public class VSTimeSlot
    {
        public TimeSpan FromTime { get; set; } = TimeSpan.Zero;
        public TimeSpan ToTime { get; set; } = new TimeSpan(23, 59, 0);
    }
}

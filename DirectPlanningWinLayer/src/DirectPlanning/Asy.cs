/*
 * Forwards reads of ResourceMgt.Id_Res through a static shortcut property.
 */
using DirectPlanning;
using DirectPlanning.Class;

namespace DirectPlanning
{
    static class Asy
    {
        /// <summary>
        /// Read-only, and re-read from ResourceMgt on every access, never cached.
        /// </summary>
        public static int Id_Res { get => ResourceMgt.Id_Res; }
    }
}

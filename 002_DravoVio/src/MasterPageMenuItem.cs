/*
 * Holds one navigation menu entry: its id, title, icon file, the page type it opens, and an
 * enabled flag.
 */
namespace DravoVio
{
    using System;

    public class MasterPageMenuItem
    {
        public MasterPageMenuItem()
        {
        }
        public int Id { get; set; }
        public string Title { get; set; }

        public Type TargetType { get; set; }

        public string IconSource { get; set; }

        public bool EnableItem { get; set; }
    }
}

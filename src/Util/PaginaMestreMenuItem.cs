/*
 * Menu entry with an Id, a Title and a page Type to open, which the constructor presets to Inicio.
 */
using System;
using Xamarin.Forms;
using ZALVOVEX.View;

namespace ZALVOVEX.Util
{
    public class PaginaMestreMenuItem
    {
        public PaginaMestreMenuItem()
        {
            TargetType = typeof(Inicio);
        }
        public int Id { get; set; }
        public string Title { get; set; }
        public Type TargetType { get; set; }
    }
}

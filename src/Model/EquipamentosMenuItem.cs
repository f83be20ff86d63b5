/*
 * One entry of an equipment list: IdLista is the list it appears in, and TargetType is the page it
 * opens.
 */
using System;

namespace ZALVOVEX.Model
{
    public class EquipamentosMenuItem
    {
        public int Id { get; set; }
        public int IdLista { get; set; }
        public string Title { get; set; }
        public string Icone { get; set; }
        public Type TargetType { get; set; }
    }
}

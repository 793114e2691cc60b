/*
 * A row in a box's item list: the label text, its kind, a date and the item key.
 */
using System;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Caixa
{
    public class ContainerCaixa
    {
        public string _identificadorItem { get; set; }
        public string _tipo { get; set; }
        public DateTime _data { get; set; }
        public long _coItem { get; set; }
    }
}

using System;
using System.Windows.Forms;

namespace Xem_gio
{
    /// <summary>
    /// DateTimePicker whose Text takes any date text of the current culture, as the .NET Framework
    /// picker does; Mono's picker takes only text in its own custom format, and the form sets Text
    /// from grid values and DateTime.ToString().
    /// </summary>
    public class Chon_ngay : DateTimePicker
    {
        public override string Text
        {
            get { return base.Text; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    base.Text = value;
                }
                else
                {
                    Value = DateTime.Parse(value);
                }
            }
        }
    }
}

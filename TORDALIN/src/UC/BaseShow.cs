using System.Windows.Forms;

using TORDALIN.Models;

namespace TORDALIN.UC
{
    /// <summary>
    /// A tile's readings view; GetShow picks the view for the device type.
    /// </summary>
    public class BaseShow : UserControl
    {
        public static BaseShow GetShow(SNData data)
        {
            BaseShow show;
            if (data.Type == "pm") show = new PMShow();
            else if (data.Type == "pm3") show = new PM3Show();
            else show = new HTShow();
            show.SetData(data);
            return show;
        }

        public virtual void SetData(SNData data)
        {
        }
    }
}

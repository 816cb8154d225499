namespace IxroTia.Terminal7202
{
    /// <summary>
    /// 网点分组：与设备分组相同
    /// </summary>
    public class frmGroupDevice : IxroTia.Controller.frmGroupDoor
    {
        public frmGroupDevice()
        {
            this.Text = "网点分组";
        }
    }
}

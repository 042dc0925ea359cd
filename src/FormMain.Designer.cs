namespace velvaBex
{
    partial class FormMain
    {
        private void InitializeComponent()
        {
        }
    }
}

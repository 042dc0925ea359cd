namespace velvaBex.交通部
{
    /// <summary>
    /// 运输企业管理
    /// </summary>
    public class FormYunshuqiye : GridForm
    {
        public FormYunshuqiye()
        {
            init("运输企业管理", "tyunshuqiye", "id:编号,qiyename:企业名称,licenceno:经营许可证号,contact:联系人,tel:电话,address:地址", "order by id");
        }
    }
}

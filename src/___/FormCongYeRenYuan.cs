/*
 * Grid form for tcongyerenyuan records ordered by id, set up entirely through GridForm's init
 * call.
 */
namespace velvaBex.交通部
{
    /// <summary>
    /// 从业人员管理
    /// </summary>
    public class FormCongYeRenYuan : GridForm
    {
        public FormCongYeRenYuan()
        {
            init("从业人员管理", "tcongyerenyuan", "id:编号,rname:姓名,idcard:身份证号,certno:从业资格证号,qiyename:所属企业,tel:电话", "order by id");
        }
    }
}

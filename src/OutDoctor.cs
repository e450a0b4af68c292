namespace SelbeNo {
    /// <summary>
    /// 门诊医生实体
    /// </summary>
    public class OutDoctor:SystemUser
    {
        /// <summary>
        /// Adds no members of its own; it only gives SystemUser an outpatient-doctor type.
        /// </summary>
        public OutDoctor() { }
    }
}

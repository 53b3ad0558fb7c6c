namespace BMSTool
{
    /// <summary>
    /// sheet储存的BMU写参数方式
    /// </summary>
    //10.0.17 C-14
    public struct WRITE_PARA_INFO
    {
        /// <summary>
        /// listIndex gives the position in the list that this value belongs to.
        /// </summary>
        public ushort value;
        public int listIndex;
    }

    /// <summary>
    /// 进度条信息
    /// </summary>
    public struct PARAM_GROUP_INFO
    {
        public string Title;
        public uint Number;
    }
}

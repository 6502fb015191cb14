namespace Game.Brivotra
{
    /// <summary>
    /// 仙盟 (guild) definitions shared with the server.
    /// </summary>
    public static class Guild
    {
        /// <summary>
        /// 仙盟职位 (guild job); 0 is no job.
        /// </summary>
        public enum GUILD_JOB
        {
            GUILD_JOB_NOTHING = 0,
            GUILD_JOB_HNZ = 1,      //昏君
            GUILD_JOB_HG = 2,       //皇帝
            GUILD_JOB_TZ = 3,       //太子
            GUILD_JOB_YKL = 4,      //夜可拉
        }
    }
}

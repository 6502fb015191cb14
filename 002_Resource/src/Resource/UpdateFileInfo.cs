/*
 * Parses one colon-separated asset-list line into typed fields, in the same order SaveFileKey
 * writes them back.
 */
namespace Resource
{
    /// <summary>
    /// One asset-list line: "name:md5:size:type:updateFlag:sortId".
    /// </summary>
    public class UpdateFileInfo
    {
        public string name;
        public string md5;
        public int size;
        public int type;
        public int updateFlag;
        public int sortId;

        public UpdateFileInfo(string line)
        {
            // A line with fewer than six parts throws IndexOutOfRangeException, and a non-numeric
            // number field makes int.Parse throw.
            string[] parts = line.Split(':');
            name = parts[0];
            md5 = parts[1];
            size = int.Parse(parts[2]);
            type = int.Parse(parts[3]);
            updateFlag = int.Parse(parts[4]);
            sortId = int.Parse(parts[5]);
        }
    }
}

/*
 * Plain data holder for one block's id, name and maximum space, filled and read by BlockProcess.
 */
namespace LorveLio.M
{
    class Block
    {
        string _BlockID;
        string _NameBlock;
        int _Space;

        public string BlockID
        {
            get { return _BlockID; }
            set { _BlockID = value; }
        }

        public string NameBlock
        {
            get { return _NameBlock; }
            set { _NameBlock = value; }
        }

        public int Space
        {
            get { return _Space; }
            set { _Space = value; }
        }
        /// <summary>
        /// Starts with empty strings and zero, so reads before assignment give no nulls.
        /// </summary>
        public Block()
        {
            _BlockID = "";
            _NameBlock = "";
            _Space= 0;
        }
    }
}

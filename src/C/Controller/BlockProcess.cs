/*
 * Wraps one Block model and turns it into SQL statements for the Block table. getBlock lists every
 * block with its remaining space. The insert, delete and update methods each build one statement
 * from the current Block and run it through UsingSql; when the call reports affected rows, they
 * write a Log entry naming the staff member passed in. Callers fill Block first, then call one
 * action, and each action returns a BlockStatus code.
 */
using System.Data;
using LorveLio.M;

namespace LorveLio.C.Controller
{
    class BlockProcess
    {
        /// <summary>
        /// Holds the block that every action reads. The constructor creates an empty one, so the
        /// property is not null unless a caller assigns null.
        /// </summary>
        Block _block;
        public Block Block
        {
            get { return _block; }
            set { _block = value; }
        }

        DataTable dtBlock = null;
        string sql = "";

        public enum BlockStatus
        {
            thanhcong = 0,
            thatbai = 1,
            trungmathe = 2,
            trungten=3,
            trungkyhieu=4

        };

        public BlockProcess()
        {
            _block = new Block();
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, e.g. it's
        /// becomes it''s; null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        public static DataTable getBlock()
        {
            // spacenow subtracts, per block, the Car rows still open (TimeEnd null) whose idpart
            // equals its blockid, e.g. a block with SPACE 50 and 12 open cars shows 38.
            string sql = "select blockid,nameblock,SPACE,(c.space - (select count(*) from Car where TimeEnd is null and idpart=c.blockid)) as spacenow from Block c";
            return UsingSql.GetQuery(sql);
        }

        public BlockStatus InsertChoTrong(string nhanvien)
        {
            // Looks up the id first, so a duplicate returns trungmathe before any insert is tried.
            string sql = "select * from block where blockid='" + SqlText(_block.BlockID) + "'";
            DataTable dtCheckCode = UsingSql.GetQuery(sql);
            if (dtCheckCode != null && dtCheckCode.Rows.Count > 0)
                return BlockStatus.trungmathe;
            else
            {
                // With no column list, values must follow the table's column order: id, name,
                // space, then a fresh newid() value.
                string insertQuery = "insert into Block values (N'" + SqlText(_block.BlockID) + "',N'" + SqlText(_block.NameBlock) +  "','" + _block.Space.ToString()+"',newid())";
                // Only a positive count from UsingSql.Proccess counts as success and writes the
                // log entry; any other result returns thatbai with no log.
                if (UsingSql.Proccess(UsingSql.insertQuery("Block", insertQuery)) > 0)
                {
                    Log l = new Log();
                    l.loaiThaoTac = "tạo mới chỗ trống ";
                    l.may = System.Environment.MachineName;
                    l.nguoiXuLy = nhanvien;
                    l.ngayXuLy = System.DateTime.Now;
                    l.thongTin += "\n   -Mã bãi : " + this._block.BlockID;
                    l.thongTin += "\n   -Tên bãi : " + this._block.NameBlock;
                    l.thongTin += "\n   -Chỗ trống tối đa : " + this._block.Space.ToString();
                    LogProcess.insertLog(l);
                    return BlockStatus.thanhcong;
                }
                else
                    return BlockStatus.thatbai;
            }
        }

        public BlockStatus Deleteblock(string nhanvien)
        {
            string delete = "delete block where blockid = '" + SqlText(_block.BlockID) + "'";
            if (UsingSql.Proccess(UsingSql.insertQuery("Block", delete)) > 0)
            {
                Log l = new Log();
                l.loaiThaoTac = "Xóa chỗ trống ";
                l.may = System.Environment.MachineName;
                l.nguoiXuLy = nhanvien;
                l.ngayXuLy = System.DateTime.Now;
                l.thongTin += "\n   -Mã bãi : " + this._block.BlockID;
                l.thongTin += "\n   -Tên bãi : " + this._block.NameBlock;
                l.thongTin += "\n   -Chỗ trống tối đa : " + this._block.Space.ToString();
                LogProcess.insertLog(l);
                return BlockStatus.thanhcong;
            }
            else
                return BlockStatus.thatbai;
        }

        public BlockStatus Updateblock(string nhanvien)
        {
            // Updates name and space by id; unlike insert and delete, the text goes straight to
            // UsingSql.Proccess without UsingSql.insertQuery.
            sql = "update block set nameblock=N'" + SqlText(_block.NameBlock)+ "', space='"+ _block.Space.ToString() +"' where blockid='" + SqlText(_block.BlockID) + "'";
            if (UsingSql.Proccess(sql) > 0)
            {
                Log l = new Log();
                l.loaiThaoTac = "Cập nhật chỗ trống ";
                l.may = System.Environment.MachineName;
                l.nguoiXuLy = nhanvien;
                l.ngayXuLy = System.DateTime.Now;
                l.thongTin += "\n   -Mã bãi : " + this._block.BlockID;
                l.thongTin += "\n   -Tên bãi : " + this._block.NameBlock;
                l.thongTin += "\n   -Chỗ trống tối đa : " + this._block.Space.ToString();
                LogProcess.insertLog(l);
                return BlockStatus.thanhcong;
            }
            else
                return BlockStatus.thatbai;
        }
    }
}

/*
 * Loads and saves three XML settings files into static holders that the rest of the program reads:
 * a server settings object with names, folders, device port numbers and mode flags; a small object
 * with a change flag and a key; and a list of eight camera entries plus per-camera resolution and
 * area numbers. Each InitServer replaces its holder, stores the file path and loads the document,
 * and that must happen before the matching save method, which edits elements in that loaded
 * document and writes it back to the stored path. Every value comes from the first element with
 * its tag name anywhere in the document. In every InitServer, a missing element or unparsable
 * number stops loading at that step without raising to the caller.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace LorveLio
{    
    /// <summary>
    /// Static access point for the server settings; all members share the single ServerConfigObj
    /// held in _serverConfigObj, so every caller sees the same instance and the same loaded
    /// XmlDocument.
    /// </summary>
    public class MyServerConfig
    {
        /// <summary>
        /// Stays null until InitServer runs; SaveServerConfig and SaveServerInOut dereference it
        /// directly, so they need InitServer to have been called first.
        /// </summary>
        private static ServerConfigObj _serverConfigObj;
        public static ServerConfigObj serverConfigObj
        {
            get { return _serverConfigObj; }
            set { _serverConfigObj = value; }
        }

        /// <summary>
        /// Builds a fresh ServerConfigObj, loads the file and copies element text into its
        /// properties in the order of the assignments below. A load failure, a missing element or a
        /// bad number ends the try block at that point, keeps the fields already assigned and
        /// leaves the rest at the defaults set in ServerConfigObj; the caller gets no exception and
        /// cannot tell that loading stopped early.
        /// </summary>
        public static void InitServer(string filename)
        {
            _serverConfigObj = new ServerConfigObj();
            // Set before the try so the path is kept even when loading fails, which lets a later
            // save still target this file.
            _serverConfigObj.Filename = filename;

            try
            {
                // The document object is kept on the settings object so the save methods can edit
                // the same element nodes later instead of building new ones.
                _serverConfigObj.xmlDocument = new XmlDocument();
                _serverConfigObj.xmlDocument.Load(_serverConfigObj.Filename);

                // GetElementsByTagName matches the exact, case-sensitive name anywhere in the tree
                // and [0] picks the first match; when there is none, the indexer gives null
                // instead of throwing, so a missing tag only fails later at its InnerText read.
                XmlNode ticketType = _serverConfigObj.xmlDocument.GetElementsByTagName("TICKETTYPE")[0];//Loại vé
                XmlNode version = _serverConfigObj.xmlDocument.GetElementsByTagName("VERSION")[0];//Phiên Bản  
                XmlNode serverName = _serverConfigObj.xmlDocument.GetElementsByTagName("SERVERNAME")[0];//Tên Server
                XmlNode serverName2 = _serverConfigObj.xmlDocument.GetElementsByTagName("SERVERNAME2")[0];//Tên Server Backup
                XmlNode fileName = _serverConfigObj.xmlDocument.GetElementsByTagName("IMAGEFOLDERNAME")[0];//Tên thư mục lưu trữ hình ảnh
                XmlNode rFID1 = _serverConfigObj.xmlDocument.GetElementsByTagName("RFID1")[0];//Cổng giao tiếp RFID vào
                XmlNode rFID2 = _serverConfigObj.xmlDocument.GetElementsByTagName("RFID2")[0];//Cổng giao tiếp RFID ra
                XmlNode lED1 = _serverConfigObj.xmlDocument.GetElementsByTagName("LED1")[0];//Cổng giao tiếp LED V2 có tem
                XmlNode lED2 = _serverConfigObj.xmlDocument.GetElementsByTagName("LED2")[0];//Cổng giao tiếp LED V2 không tem
                XmlNode camera1 = _serverConfigObj.xmlDocument.GetElementsByTagName("Camera1")[0];//Kết nối CAM1: IP ADDRESS
                XmlNode camera2 = _serverConfigObj.xmlDocument.GetElementsByTagName("Camera2")[0];//Kết nối CAM2: PORT TCP
                XmlNode pORT = _serverConfigObj.xmlDocument.GetElementsByTagName("PORTPARIE")[0];//Cổng giao tiếp parie
                XmlNode vALUE2 = _serverConfigObj.xmlDocument.GetElementsByTagName("VALUEPARIE1")[0];//Giá trị parie MoToCar
                XmlNode vALUE1 = _serverConfigObj.xmlDocument.GetElementsByTagName("VALUEPARIE2")[0];//Giá trị parie Car
                XmlNode iORoot = _serverConfigObj.xmlDocument.GetElementsByTagName("FolderRoot")[0];//Đường dẫn thư mục vào IORoot
                XmlNode iOUSB = _serverConfigObj.xmlDocument.GetElementsByTagName("FolderUSB")[0];//Đường dẫn thư mục vào IOUSB
                XmlNode inOutValue = _serverConfigObj.xmlDocument.GetElementsByTagName("IO")[0];//Trạng thái in vé: IN, OUT, IO
                XmlNode anpr = _serverConfigObj.xmlDocument.GetElementsByTagName("ANPR")[0];//Chức năng chụp hình kết hợp thẻ vào ra
                XmlNode writerfid = _serverConfigObj.xmlDocument.GetElementsByTagName("WRITERFID")[0];//Chức in thẻ kết hợp nhận dạng biển số
                // The last four lookups are read here but are not touched by SaveServerConfig, so
                // they change only through the file itself.
                XmlNode tILE = _serverConfigObj.xmlDocument.GetElementsByTagName("TILE")[0];
                XmlNode cameraBrands = _serverConfigObj.xmlDocument.GetElementsByTagName("CameraBrands")[0];
                XmlNode resolution = _serverConfigObj.xmlDocument.GetElementsByTagName("Resolution")[0];
                XmlNode local = _serverConfigObj.xmlDocument.GetElementsByTagName("LOCAL")[0];

                // Assignments run top to bottom; for example, if RFID2 holds "abc", TicketType
                // through RFID1 are set, the FormatException at RFID2 ends the block, and LED1
                // onward keep their defaults.
                _serverConfigObj.TicketType = ticketType.InnerText;
                _serverConfigObj.Version = version.InnerText;
                _serverConfigObj.ServerAdd = serverName.InnerText;// Tên Server xử lý nền.
                _serverConfigObj.ServerAdd2 = serverName2.InnerText;
                _serverConfigObj.FolderName = fileName.InnerText;// Tên ổ đĩa lưu hình ảnh
                // Non-numeric text throws FormatException and a value outside the int range throws
                // OverflowException; either one ends loading here.
                _serverConfigObj.RFID1 = Convert.ToInt32(rFID1.InnerText);// Cổng RFID bên trong
                _serverConfigObj.RFID2 = Convert.ToInt32(rFID2.InnerText);// Cổng RFID bên ngoài
                _serverConfigObj.LED1 = Convert.ToInt32(lED1.InnerText);// Cổng LED có tem
                _serverConfigObj.LED2 = Convert.ToInt32(lED2.InnerText);// Cổng LED trơn
                // int.Parse is used for the camera values, so Camera1 and Camera2 must be plain
                // integers even though the element comments call them an address and a port.
                _serverConfigObj.Camera1 = int.Parse(camera1.InnerText);// CAM IP
                _serverConfigObj.Camera2 = int.Parse(camera2.InnerText);// CAM PORT
                _serverConfigObj.PORTPARIE = int.Parse(pORT.InnerText);// Cổng tự động gác chắn parie
                _serverConfigObj.VALUEPARIE1 = vALUE2.InnerText;// Parie Moto
                _serverConfigObj.VALUEPARIE2 = vALUE1.InnerText;// Parie Car
                _serverConfigObj.FolderRoot = iORoot.InnerText;// Thư mục in vé gốc
                _serverConfigObj.FolderUSB = iOUSB.InnerText;// Thư mục in vé USB
                _serverConfigObj.InOut = inOutValue.InnerText;// Camera phương tiện vào ra.
                // ANPR and WriteRFID are stored as integers, so the file must hold digits for
                // them; any other text stops loading before TILE and the later string fields are
                // read.
                _serverConfigObj.ANPR = int.Parse(anpr.InnerText);// Kiểu cấu hình ANPR
                _serverConfigObj.WriteRFID = int.Parse(writerfid.InnerText);// Cứ hình in thẻ.
                _serverConfigObj.TILE = tILE.InnerText;
                _serverConfigObj.CameraBrands = cameraBrands.InnerText;
                _serverConfigObj.Resolution = resolution.InnerText;
                _serverConfigObj.Local = local.InnerText;
            }
            catch (Exception ex)
            {


            }
        }

        /// <summary>
        /// Writes eighteen settings from myserver into the loaded document, copies the same values
        /// into the shared object, then saves the file; it returns true only after the save call
        /// finishes. WriteRFID, TILE, CameraBrands, Resolution and Local are neither written to the
        /// file nor copied here, so they keep their earlier values.
        /// </summary>
        public static bool SaveServerConfig(ServerConfigObj myserver)
        {
            // The fallback document is empty, so no element is found, the first InnerText
            // assignment throws and the method returns false without writing the file.
            if (_serverConfigObj.xmlDocument == null)
                _serverConfigObj.xmlDocument = new XmlDocument();

            try
            {
                // The lookups use the document in memory from InitServer, not the file on disk, so
                // edits made to the file after loading are overwritten by this save.
                XmlNode ticketType = _serverConfigObj.xmlDocument.GetElementsByTagName("TICKETTYPE")[0];//Loại vé
                XmlNode version = _serverConfigObj.xmlDocument.GetElementsByTagName("VERSION")[0];//Phiên Bản  
                XmlNode serverName = _serverConfigObj.xmlDocument.GetElementsByTagName("SERVERNAME")[0];//Tên Server
                XmlNode serverName2 = _serverConfigObj.xmlDocument.GetElementsByTagName("SERVERNAME2")[0];//Tên Server Backup
                XmlNode fileName = _serverConfigObj.xmlDocument.GetElementsByTagName("IMAGEFOLDERNAME")[0];//Tên thư mục lưu trữ hình ảnh
                XmlNode rFID1 = _serverConfigObj.xmlDocument.GetElementsByTagName("RFID1")[0];//Cổng giao tiếp RFID vào
                XmlNode rFID2 = _serverConfigObj.xmlDocument.GetElementsByTagName("RFID2")[0];//Cổng giao tiếp RFID ra
                XmlNode lED1 = _serverConfigObj.xmlDocument.GetElementsByTagName("LED1")[0];//Cổng giao tiếp LED V2 có tem
                XmlNode lED2 = _serverConfigObj.xmlDocument.GetElementsByTagName("LED2")[0];//Cổng giao tiếp LED V2 không tem
                XmlNode camera1 = _serverConfigObj.xmlDocument.GetElementsByTagName("Camera1")[0];//Kết nối CAM1: IP ADDRESS
                XmlNode camera2 = _serverConfigObj.xmlDocument.GetElementsByTagName("Camera2")[0];//Kết nối CAM2: PORT TCP
                XmlNode pORT = _serverConfigObj.xmlDocument.GetElementsByTagName("PORTPARIE")[0];//Cổng giao tiếp parie
                XmlNode vALUE2 = _serverConfigObj.xmlDocument.GetElementsByTagName("VALUEPARIE1")[0];
                XmlNode vALUE1 = _serverConfigObj.xmlDocument.GetElementsByTagName("VALUEPARIE2")[0];
                XmlNode iORoot = _serverConfigObj.xmlDocument.GetElementsByTagName("FolderRoot")[0];//Đường dẫn thư mục vào IORoot
                XmlNode iOUSB = _serverConfigObj.xmlDocument.GetElementsByTagName("FolderUSB")[0];//Đường dẫn thư mục vào IOUSB
                XmlNode inOutValue = _serverConfigObj.xmlDocument.GetElementsByTagName("IO")[0];//Trạng thái in vé: IN, OUT, IO
                XmlNode anpr = _serverConfigObj.xmlDocument.GetElementsByTagName("ANPR")[0];//Chức năng chụp hình kết hợp thẻ vào ra



                // A null string property in myserver throws here; XML nodes already changed stay
                // changed in memory but are not saved, and no in-memory field below has been
                // touched yet.
                ticketType.InnerText = myserver.TicketType.ToString();
                version.InnerText = myserver.Version.ToString();
                serverName.InnerText = myserver.ServerAdd.ToString();
                serverName2.InnerText = myserver.ServerAdd2.ToString();
                fileName.InnerText = myserver.FolderName.ToString();
                rFID1.InnerText = myserver.RFID1.ToString();
                rFID2.InnerText = myserver.RFID2.ToString();
                lED1.InnerText = myserver.LED1.ToString();
                lED2.InnerText = myserver.LED2.ToString();
                camera1.InnerText = myserver.Camera1.ToString();
                camera2.InnerText = myserver.Camera2.ToString();
                pORT.InnerText = myserver.PORTPARIE.ToString();
                vALUE2.InnerText = myserver.VALUEPARIE1.ToString();
                vALUE1.InnerText = myserver.VALUEPARIE2.ToString();
                iORoot.InnerText = myserver.FolderRoot.ToString();
                iOUSB.InnerText = myserver.FolderUSB.ToString();
                inOutValue.InnerText = myserver.InOut.ToString();
                anpr.InnerText = myserver.ANPR.ToString();


                // Runs only after every XML node is updated, so the shared object and the document
                // hold the same values when the save starts.
                _serverConfigObj.TicketType = myserver.TicketType.ToString();
                _serverConfigObj.Version = myserver.Version.ToString();
                _serverConfigObj.ServerAdd = myserver.ServerAdd.ToString();
                _serverConfigObj.ServerAdd2 = myserver.ServerAdd2.ToString();
                _serverConfigObj.FolderName = myserver.FolderName.ToString();
                // Converting the int to text and back leaves it unchanged, for example 3 becomes
                // "3" and then 3 again.
                _serverConfigObj.RFID1 = int.Parse(myserver.RFID1.ToString());
                _serverConfigObj.RFID2 = int.Parse(myserver.RFID2.ToString());
                _serverConfigObj.LED1 = int.Parse(myserver.LED1.ToString());
                _serverConfigObj.LED2 = int.Parse(myserver.LED2.ToString());
                _serverConfigObj.Camera1 = int.Parse(myserver.Camera1.ToString());
                _serverConfigObj.Camera2 = int.Parse(myserver.Camera2.ToString());
                _serverConfigObj.PORTPARIE = int.Parse(myserver.PORTPARIE.ToString());
                _serverConfigObj.VALUEPARIE1 = myserver.VALUEPARIE1.ToString();
                _serverConfigObj.VALUEPARIE2 = myserver.VALUEPARIE2.ToString();
                _serverConfigObj.FolderRoot = myserver.FolderRoot.ToString();
                _serverConfigObj.FolderUSB = myserver.FolderUSB.ToString();
                _serverConfigObj.InOut = myserver.InOut.ToString();
                _serverConfigObj.ANPR = int.Parse(myserver.ANPR.ToString());

                // Overwrites the file at the path stored by InitServer with the whole document,
                // including the elements this method did not touch.
                _serverConfigObj.xmlDocument.Save(_serverConfigObj.Filename);
                return true;
            }
            catch
            {
                // Any exception, from a missing element to a failed write, is turned into false;
                // changes already made to the document and the shared object stay in memory.
                return false;
            }
        }

        /// <summary>
        /// Updates only the IO element and the matching InOut property. Unlike SaveServerConfig, it
        /// reloads the file first and has no try block, so load, lookup and save errors reach the
        /// caller.
        /// </summary>
        public static void SaveServerInOut(string InOut)
        {
            if (_serverConfigObj.xmlDocument == null)
                _serverConfigObj.xmlDocument = new XmlDocument();
            // Reloading replaces whatever the in-memory document held, so only what is on disk
            // plus this one change is written back.
            _serverConfigObj.xmlDocument.Load(_serverConfigObj.Filename);
            // When the file has no IO element, the indexer gives null and the next line throws
            // NullReferenceException to the caller.
            XmlNode IO = _serverConfigObj.xmlDocument.GetElementsByTagName("IO")[0];
            IO.InnerText = InOut;
            // Keeps the property in step with the element, so readers of serverConfigObj see the
            // new value without a reload.
            _serverConfigObj.InOut = InOut;
            // Writes the whole reloaded document back to the same path.
            _serverConfigObj.xmlDocument.Save(_serverConfigObj.Filename);
            
        }

    }

    /// <summary>
    /// Server, folder, port and device settings. Every text starts non-null ("" and TILE "0"),
    /// so callers can use them even when the file could not be read.
    /// </summary>
    public class ServerConfigObj
    {
        /// <summary>
        /// Set by InitServer and used as the target path by both save methods.
        /// </summary>
        public string Filename { set { _filename = value; } get { return _filename; } }
        /// <summary>
        /// Holds the parsed document between InitServer and later saves; the save methods look up
        /// and edit element nodes in this object.
        /// </summary>
        public XmlDocument xmlDocument { set { _xmlDocument = value; } get { return _xmlDocument; } }
        public string TicketType { set { sTicketType = value; } get { return sTicketType; } }
        public string Version { set { sVersion = value; } get { return sVersion; } }
        public string ServerAdd { set { sServerAdd = value; } get { return sServerAdd; } }
        public string ServerAdd2 { set { sServerAdd2 = value; } get { return sServerAdd2; } }
        public string FolderName { set { sFolderName = value; } get { return sFolderName; } }
        public int RFID1 { set { iRFID1 = value; } get { return iRFID1; } }
        public int RFID2 { set { iRFID2 = value; } get { return iRFID2; } }
        public int LED1 { set { iLED1 = value; } get { return iLED1; } }
        public int LED2 { set { iLED2 = value; } get { return iLED2; } }
        public int Camera1 { set { iCamera1 = value; } get { return iCamera1; } }
        public int Camera2 { set { iCamera2 = value; } get { return iCamera2; } }
        public int PORTPARIE { set { iPORTPARIE = value; } get { return iPORTPARIE; } }
        public string VALUEPARIE1 { set { sVALUEPARIE1 = value; } get { return sVALUEPARIE1; } }
        public string VALUEPARIE2 { set { sVALUEPARIE2 = value; } get { return sVALUEPARIE2; } }
        public string FolderRoot { set { sFolderRoot = value; } get { return sFolderRoot; } }
        public string FolderUSB { set { sFolderUSB = value; } get { return sFolderUSB; } }
        /// <summary>
        /// The only setting that SaveServerInOut can change on its own, without going through the
        /// full save.
        /// </summary>
        public string InOut { set { sInOut = value; } get { return sInOut; } }
        public int ANPR { set { iANPR = value; } get { return iANPR; } }
        /// <summary>
        /// Loaded from WRITERFID but never written back by SaveServerConfig.
        /// </summary>
        public int WriteRFID { set { iWriteRFID = value; } get { return iWriteRFID; } }
        public string TILE { set { sTILE = value; } get { return sTILE; } }
        public string CameraBrands { set { sCameraBrands = value; } get { return sCameraBrands; } }
        public string Resolution { set { sResolution = value; } get { return sResolution; } }
        public string Local { set { sLocal = value; } get { return sLocal; } }

        /// <summary>
        /// Filename and the document stay null until InitServer assigns them.
        /// </summary>
        private string _filename = null;
        private XmlDocument _xmlDocument = null;
        private string sTicketType = "", sVersion = "", sServerAdd = "", sServerAdd2 = "", sFolderName = "";
        private string sVALUEPARIE1 = "", sVALUEPARIE2 = "", sFolderRoot = "", sFolderUSB = "", sInOut = "";
        /// <summary>
        /// TILE starts at "0" while the other strings start empty, so a failed load gives "0" for
        /// TILE and "" elsewhere.
        /// </summary>
        private string sTILE = "0", sCameraBrands = "", sResolution = "", sLocal = "";
        /// <summary>
        /// The int fields take the default 0, which is what callers read for any number that
        /// loading did not reach.
        /// </summary>
        private int iRFID1, iRFID2, iLED1, iLED2, iCamera1, iCamera2, iPORTPARIE, iANPR, iWriteRFID;
    }

    /// <summary>
    /// Holds a change flag and a key; the Key getter reshapes the stored text into a fixed
    /// 12-character form each time it is read.
    /// </summary>
    public class PorttableObj
    {
        /// <summary>
        /// tên file
        /// </summary>
        public string Filename
        {
            set { _filename = value; }
            get { return _filename; }
        }

        /// <summary>
        /// tai liệu xmlDocument
        /// </summary>
        public XmlDocument xmlDocument
        {
            set { _xmlDocument = value; }
            get
            {
                return _xmlDocument;
            }
        }

        /// <summary>
        /// Có thay đổi KEY hay không
        /// </summary>
        public string IsChangeKey
        {
            set { sIsChangeKey = value; }
            get { return sIsChangeKey; }
        }
        /// <summary>
        /// Key mẫu bổ xung của thẻ mifare
        /// </summary>
        public string Key
        {
            set { sKey = value; }

            get
            {
                // Pads on the left with "F" until the text is 12 characters long, for example
                // "1234" becomes "FFFFFFFF1234"; longer text is kept whole here and cut by the
                // next step.
                while (sKey.Length < 12)
                    sKey = "F" + sKey;

                // Keeps only the characters at odd positions 1 to 11 and puts "F" at every even
                // position; "FFFFFFFF1234" becomes "FFFFFFFFF2F4", and characters past position 11
                // are dropped.
                sKey = "F" + sKey[1] + "F" + sKey[3] + "F" + sKey[5] + "F" + sKey[7] + "F" + sKey[9] + "F" + sKey[11];
                // The result is stored back into sKey, so a read changes the stored value; reading
                // again gives the same text, because the even positions are already "F".
                return sKey;
            }
        }



        private string _filename = null;
        private XmlDocument _xmlDocument = null;
        /// <summary>
        /// Text "0" is the value kept when the file has no ISCHANGEKEY element or cannot be read.
        /// </summary>
        private string sIsChangeKey = "0";
        private string sKey = "FFFFFFFFFFFF";
    }

    /// <summary>
    /// Static loader and saver for the key settings file; it shares one PorttableObj in the same
    /// way MyServerConfig shares its settings object.
    /// </summary>
    public class PorttableConfig
    {
        private static PorttableObj _PorttableObj;
        public static PorttableObj PorttableObj
        {
            get { return _PorttableObj; }
            set { _PorttableObj = value; }
        }

        /// <summary>
        /// Replaces the shared object, stores the path and reads the first ISCHANGEKEY and KEY
        /// elements; any failure leaves the defaults in place and is not reported.
        /// </summary>
        public static void InitServer(string filename)
        {
            _PorttableObj = new PorttableObj();
            _PorttableObj.Filename = filename;

            try
            {
                _PorttableObj.xmlDocument = new XmlDocument();

                // A file that cannot be found or parsed throws here, so neither value is read and
                // both keep their defaults.
                _PorttableObj.xmlDocument.Load(_PorttableObj.Filename);

                XmlNode IsChangeKey = _PorttableObj.xmlDocument.GetElementsByTagName("ISCHANGEKEY")[0];
                XmlNode Key = _PorttableObj.xmlDocument.GetElementsByTagName("KEY")[0];

                _PorttableObj.IsChangeKey = IsChangeKey.InnerText;
                // The setter stores the raw text, and the reshaping happens on the first read of
                // Key.
                _PorttableObj.Key = Key.InnerText;
            }
            catch
            {
            }

        }

        /// <summary>
        /// Writes the flag and key from myserver into the loaded document and the shared object,
        /// then saves; it returns false on any exception, including a document that has none of
        /// these elements.
        /// </summary>
        public static bool SaveServerConfig(PorttableObj myserver)
        {
            if (_PorttableObj.xmlDocument == null)
                _PorttableObj.xmlDocument = new XmlDocument();

            try
            {
                XmlNode IsChangeKey = _PorttableObj.xmlDocument.GetElementsByTagName("ISCHANGEKEY")[0];
                XmlNode Key = _PorttableObj.xmlDocument.GetElementsByTagName("KEY")[0];

                IsChangeKey.InnerText = myserver.IsChangeKey.ToString();
                // Reading myserver.Key runs the getter, so the XML gets the reshaped 12-character
                // key and myserver stores it too.
                Key.InnerText = myserver.Key.ToString();
                _PorttableObj.IsChangeKey = myserver.IsChangeKey.ToString();
                // The second read returns the same text because the reshaping gives the same
                // result when applied twice.
                _PorttableObj.Key = myserver.Key.ToString();

                // Writes to the path stored by InitServer; without InitServer, _PorttableObj is
                // null and the earlier null check throws outside the try block.
                _PorttableObj.xmlDocument.Save(_PorttableObj.Filename);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Định nghĩa danh sách các Cam theo hãng thiết bị, theo Config của xe vào ra
    /// </summary>
    public class camObjects
    {
        /// <summary>
        /// tên file
        /// </summary>
        public string Filename
        {
            set { _filename = value; }
            get { return _filename; }
        }

        /// <summary>
        /// tai liệu xmlDocument
        /// </summary>
        public XmlDocument xmlDocument
        {
            set { _xmlDocument = value; }
            get
            {
                return _xmlDocument;
            }
        }

        /// <summary>
        /// danh sách các thiết bị theo Config
        /// </summary>
        public List<camobject> camlist
        {
            // Filled by CamConfig.InitServer in the order camera 1 to camera 8, so position 0
            // holds the first camera.
            set { _camlist = value; }
            get
            {
                return _camlist;
            }
        }
       

        private string _filename = null;
        private XmlDocument _xmlDocument = null;
        /// <summary>
        /// Starts as an empty list, so a new holder that fails to load exposes no cameras instead
        /// of null.
        /// </summary>
        private List<camobject> _camlist = new List<camobject>();
    }

    /// <summary>
    /// Loads up to eight camera entries into camObj and copies each camera's resolution and area
    /// into the numbered static fields.
    /// </summary>
    public class CamConfig
    {
        private static camObjects _camObj;
        public static camObjects camObj
        {
            get { return _camObj; }
            set { _camObj = value; }
        }

        /// <summary>
        /// Each group of six fields belongs to one numbered camera and is filled only by
        /// InitServer; the fields are not reset between calls, so a failed parse keeps the values
        /// from an earlier load or 0.
        /// </summary>
        public static int Resolution1X;
        public static int Resolution1Y;
        public static int Area1X;
        public static int Area1Y;
        public static int Area1Width;
        public static int Area1Height;


        public static int Resolution2X;
        public static int Resolution2Y;
        public static int Area2X;
        public static int Area2Y;
        public static int Area2Width;
        public static int Area2Height;


        public static int Resolution3X;
        public static int Resolution3Y;
        public static int Area3X;
        public static int Area3Y;
        public static int Area3Width;
        public static int Area3Height;


        public static int Resolution4X;
        public static int Resolution4Y;
        public static int Area4X;
        public static int Area4Y;
        public static int Area4Width;
        public static int Area4Height;

        public static int Resolution5X;
        public static int Resolution5Y;
        public static int Area5X;
        public static int Area5Y;
        public static int Area5Width;
        public static int Area5Height;

        public static int Resolution6X;
        public static int Resolution6Y;
        public static int Area6X;
        public static int Area6Y;
        public static int Area6Width;
        public static int Area6Height;

        public static int Resolution7X;
        public static int Resolution7Y;
        public static int Area7X;
        public static int Area7Y;
        public static int Area7Width;
        public static int Area7Height;

        public static int Resolution8X;
        public static int Resolution8Y;
        public static int Area8X;
        public static int Area8Y;
        public static int Area8Width;
        public static int Area8Height;


        /// <summary>
        /// Reads eight fixed groups of tags numbered 1 to 8, then builds one camera entry per
        /// group; the list is filled only after all eight entries are built.
        /// </summary>
        public static void InitServer(string filename)
        {
            // A new holder with an empty list on each call, so running InitServer again does not
            // add entries to an old list.
            _camObj = new camObjects();
            _camObj.Filename = filename;

            try
            {
                _camObj.xmlDocument = new XmlDocument();
                _camObj.xmlDocument.Load(_camObj.Filename);

                // Every group must have all seven tags; a missing one gives null here and throws
                // at its first InnerText read, which skips every later step.
                XmlNode ip1 = _camObj.xmlDocument.GetElementsByTagName("IP1")[0];
                XmlNode username1 = _camObj.xmlDocument.GetElementsByTagName("USERNAME1")[0];
                XmlNode password1 = _camObj.xmlDocument.GetElementsByTagName("PASSWORD1")[0];
                XmlNode defaultcam1 = _camObj.xmlDocument.GetElementsByTagName("DEFAULTCAM1")[0];
                XmlNode port1 = _camObj.xmlDocument.GetElementsByTagName("PORT1")[0];
                XmlNode Resolution1 = _camObj.xmlDocument.GetElementsByTagName("RESOLUTION1")[0];
                XmlNode Area1 = _camObj.xmlDocument.GetElementsByTagName("AREA1")[0];
                XmlNode ip2 = _camObj.xmlDocument.GetElementsByTagName("IP2")[0];
                XmlNode username2 = _camObj.xmlDocument.GetElementsByTagName("USERNAME2")[0];
                XmlNode password2 = _camObj.xmlDocument.GetElementsByTagName("PASSWORD2")[0];
                XmlNode defaultcam2 = _camObj.xmlDocument.GetElementsByTagName("DEFAULTCAM2")[0];
                XmlNode port2 = _camObj.xmlDocument.GetElementsByTagName("PORT2")[0];
                XmlNode Resolution2 = _camObj.xmlDocument.GetElementsByTagName("RESOLUTION2")[0];
                XmlNode Area2 = _camObj.xmlDocument.GetElementsByTagName("AREA2")[0];
                XmlNode ip3 = _camObj.xmlDocument.GetElementsByTagName("IP3")[0];
                XmlNode username3 = _camObj.xmlDocument.GetElementsByTagName("USERNAME3")[0];
                XmlNode password3 = _camObj.xmlDocument.GetElementsByTagName("PASSWORD3")[0];
                XmlNode defaultcam3 = _camObj.xmlDocument.GetElementsByTagName("DEFAULTCAM3")[0];
                XmlNode port3 = _camObj.xmlDocument.GetElementsByTagName("PORT3")[0];
                XmlNode Resolution3 = _camObj.xmlDocument.GetElementsByTagName("RESOLUTION3")[0];
                XmlNode Area3 = _camObj.xmlDocument.GetElementsByTagName("AREA3")[0];
                XmlNode ip4 = _camObj.xmlDocument.GetElementsByTagName("IP4")[0];
                XmlNode username4 = _camObj.xmlDocument.GetElementsByTagName("USERNAME4")[0];
                XmlNode password4 = _camObj.xmlDocument.GetElementsByTagName("PASSWORD4")[0];
                XmlNode defaultcam4 = _camObj.xmlDocument.GetElementsByTagName("DEFAULTCAM4")[0];
                XmlNode port4 = _camObj.xmlDocument.GetElementsByTagName("PORT4")[0];
                XmlNode Resolution4 = _camObj.xmlDocument.GetElementsByTagName("RESOLUTION4")[0];
                XmlNode Area4 = _camObj.xmlDocument.GetElementsByTagName("AREA4")[0];
                XmlNode ip5 = _camObj.xmlDocument.GetElementsByTagName("IP5")[0];
                XmlNode username5 = _camObj.xmlDocument.GetElementsByTagName("USERNAME5")[0];
                XmlNode password5 = _camObj.xmlDocument.GetElementsByTagName("PASSWORD5")[0];
                XmlNode defaultcam5 = _camObj.xmlDocument.GetElementsByTagName("DEFAULTCAM5")[0];
                XmlNode port5 = _camObj.xmlDocument.GetElementsByTagName("PORT5")[0];
                XmlNode Resolution5 = _camObj.xmlDocument.GetElementsByTagName("RESOLUTION5")[0];
                XmlNode Area5 = _camObj.xmlDocument.GetElementsByTagName("AREA5")[0];
                XmlNode ip6 = _camObj.xmlDocument.GetElementsByTagName("IP6")[0];
                XmlNode username6 = _camObj.xmlDocument.GetElementsByTagName("USERNAME6")[0];
                XmlNode password6 = _camObj.xmlDocument.GetElementsByTagName("PASSWORD6")[0];
                XmlNode defaultcam6 = _camObj.xmlDocument.GetElementsByTagName("DEFAULTCAM6")[0];
                XmlNode port6 = _camObj.xmlDocument.GetElementsByTagName("PORT6")[0];
                XmlNode Resolution6 = _camObj.xmlDocument.GetElementsByTagName("RESOLUTION6")[0];
                XmlNode Area6 = _camObj.xmlDocument.GetElementsByTagName("AREA6")[0];
                XmlNode ip7 = _camObj.xmlDocument.GetElementsByTagName("IP7")[0];
                XmlNode username7 = _camObj.xmlDocument.GetElementsByTagName("USERNAME7")[0];
                XmlNode password7 = _camObj.xmlDocument.GetElementsByTagName("PASSWORD7")[0];
                XmlNode defaultcam7 = _camObj.xmlDocument.GetElementsByTagName("DEFAULTCAM7")[0];
                XmlNode port7 = _camObj.xmlDocument.GetElementsByTagName("PORT7")[0];
                XmlNode Resolution7 = _camObj.xmlDocument.GetElementsByTagName("RESOLUTION7")[0];
                XmlNode Area7 = _camObj.xmlDocument.GetElementsByTagName("AREA7")[0];
                XmlNode ip8 = _camObj.xmlDocument.GetElementsByTagName("IP8")[0];
                XmlNode username8 = _camObj.xmlDocument.GetElementsByTagName("USERNAME8")[0];
                XmlNode password8 = _camObj.xmlDocument.GetElementsByTagName("PASSWORD8")[0];
                XmlNode defaultcam8 = _camObj.xmlDocument.GetElementsByTagName("DEFAULTCAM8")[0];
                XmlNode port8 = _camObj.xmlDocument.GetElementsByTagName("PORT8")[0];
                XmlNode Resolution8 = _camObj.xmlDocument.GetElementsByTagName("RESOLUTION8")[0];
                XmlNode Area8 = _camObj.xmlDocument.GetElementsByTagName("AREA8")[0];


                // Builds the first entry; the text fields are copied as they are, while defaulcam
                // and port are parsed as numbers.
                camobject camobj1 = new camobject();
                camobj1.ip = ip1.InnerText;
                camobj1.username = username1.InnerText;
                camobj1.password = password1.InnerText;
                // Non-numeric text throws and goes to the outer catch, so no camera is added to
                // the list.
                camobj1.defaulcam = int.Parse(defaultcam1.InnerText);
                // ushort.Parse accepts 0 to 65535 only; a value such as 70000 throws
                // OverflowException, which the outer catch takes, leaving the list empty.
                camobj1.port = ushort.Parse(port1.InnerText);
                // This inner try protects only the resolution and area numbers; a bad value here
                // does not stop the camera entry from being built or added.
                try
                {
                    // Resolution text is width and height joined by a lowercase "x", for example
                    // "1920x1080" splits into "1920" and "1080".
                    string[] Resolution = Resolution1.InnerText.Split('x');
                    // Area text is four comma-separated integers, x, y, width and height, for
                    // example "100,200,640,360".
                    string[] Area = Area1.InnerText.Split(',');

                    // Assignments run in order, so text such as "1920x1080" with area "100,200"
                    // sets both resolution fields and the area x and y, then fails at index 2 and
                    // leaves the width and height unchanged.
                    Resolution1X = int.Parse(Resolution[0]);
                    Resolution1Y = int.Parse(Resolution[1]);
                    Area1X = int.Parse(Area[0]);
                    Area1Y = int.Parse(Area[1]);
                    Area1Width = int.Parse(Area[2]);
                    Area1Height = int.Parse(Area[3]);
                }
                catch
                {

                }

                // The second camera follows the same steps as the first, writing the fields
                // numbered 2.
                camobject camobj2 = new camobject();
                camobj2.ip = ip2.InnerText;
                camobj2.username = username2.InnerText;
                camobj2.password = password2.InnerText;
                camobj2.defaulcam = int.Parse(defaultcam2.InnerText);
                camobj2.port = ushort.Parse(port2.InnerText);
                try
                {
                    string[] Resolution = Resolution2.InnerText.Split('x');
                    string[] Area = Area2.InnerText.Split(',');

                    Resolution2X = int.Parse(Resolution[0]);
                    Resolution2Y = int.Parse(Resolution[1]);
                    Area2X = int.Parse(Area[0]);
                    Area2Y = int.Parse(Area[1]);
                    Area2Width = int.Parse(Area[2]);
                    Area2Height = int.Parse(Area[3]);

                }
                catch
                {

                }

                // Camera 3 uses the same parsing; its inner try again stops only the resolution
                // and area fields.
                camobject camobj3 = new camobject();
                camobj3.ip = ip3.InnerText;
                camobj3.username = username3.InnerText;
                camobj3.password = password3.InnerText;
                camobj3.defaulcam = int.Parse(defaultcam3.InnerText);
                camobj3.port = ushort.Parse(port3.InnerText);
                try
                {
                    string[] Resolution = Resolution3.InnerText.Split('x');
                    string[] Area = Area3.InnerText.Split(',');

                    Resolution3X = int.Parse(Resolution[0]);
                    Resolution3Y = int.Parse(Resolution[1]);
                    Area3X = int.Parse(Area[0]);
                    Area3Y = int.Parse(Area[1]);
                    Area3Width = int.Parse(Area[2]);
                    Area3Height = int.Parse(Area[3]);

                }
                catch
                {

                }

                // Camera 4 follows the same steps, with the same limits on defaulcam and port.
                camobject camobj4 = new camobject();
                camobj4.ip = ip4.InnerText;
                camobj4.username = username4.InnerText;
                camobj4.password = password4.InnerText;
                camobj4.defaulcam = int.Parse(defaultcam4.InnerText);
                camobj4.port = ushort.Parse(port4.InnerText);
                try
                {
                    string[] Resolution = Resolution4.InnerText.Split('x');
                    string[] Area = Area4.InnerText.Split(',');

                    Resolution4X = int.Parse(Resolution[0]);
                    Resolution4Y = int.Parse(Resolution[1]);
                    Area4X = int.Parse(Area[0]);
                    Area4Y = int.Parse(Area[1]);
                    Area4Width = int.Parse(Area[2]);
                    Area4Height = int.Parse(Area[3]);

                }
                catch
                {

                }

                // Camera 5 follows the same steps, writing the fields numbered 5.
                camobject camobj5 = new camobject();
                camobj5.ip = ip5.InnerText;
                camobj5.username = username5.InnerText;
                camobj5.password = password5.InnerText;
                camobj5.defaulcam = int.Parse(defaultcam5.InnerText);
                camobj5.port = ushort.Parse(port5.InnerText);
                try
                {
                    string[] Resolution = Resolution5.InnerText.Split('x');
                    string[] Area = Area5.InnerText.Split(',');

                    Resolution5X = int.Parse(Resolution[0]);
                    Resolution5Y = int.Parse(Resolution[1]);
                    Area5X = int.Parse(Area[0]);
                    Area5Y = int.Parse(Area[1]);
                    Area5Width = int.Parse(Area[2]);
                    Area5Height = int.Parse(Area[3]);

                }
                catch
                {

                }

                // Camera 6 follows the same steps, writing the fields numbered 6.
                camobject camobj6 = new camobject();
                camobj6.ip = ip6.InnerText;
                camobj6.username = username6.InnerText;
                camobj6.password = password6.InnerText;
                camobj6.defaulcam = int.Parse(defaultcam6.InnerText);
                camobj6.port = ushort.Parse(port6.InnerText);
                try
                {
                    string[] Resolution = Resolution6.InnerText.Split('x');
                    string[] Area = Area6.InnerText.Split(',');

                    Resolution6X = int.Parse(Resolution[0]);
                    Resolution6Y = int.Parse(Resolution[1]);
                    Area6X = int.Parse(Area[0]);
                    Area6Y = int.Parse(Area[1]);
                    Area6Width = int.Parse(Area[2]);
                    Area6Height = int.Parse(Area[3]);

                }
                catch
                {

                }

                // Camera 7 follows the same steps, writing the fields numbered 7.
                camobject camobj7 = new camobject();
                camobj7.ip = ip7.InnerText;
                camobj7.username = username7.InnerText;
                camobj7.password = password7.InnerText;
                camobj7.defaulcam = int.Parse(defaultcam7.InnerText);
                camobj7.port = ushort.Parse(port7.InnerText);
                try
                {
                    string[] Resolution = Resolution7.InnerText.Split('x');
                    string[] Area = Area7.InnerText.Split(',');

                    Resolution7X = int.Parse(Resolution[0]);
                    Resolution7Y = int.Parse(Resolution[1]);
                    Area7X = int.Parse(Area[0]);
                    Area7Y = int.Parse(Area[1]);
                    Area7Width = int.Parse(Area[2]);
                    Area7Height = int.Parse(Area[3]);

                }
                catch
                {

                }

                // Camera 8 is the last group; a failure up to here still leaves the list empty.
                camobject camobj8 = new camobject();
                camobj8.ip = ip8.InnerText;
                camobj8.username = username8.InnerText;
                camobj8.password = password8.InnerText;
                camobj8.defaulcam = int.Parse(defaultcam8.InnerText);
                camobj8.port = ushort.Parse(port8.InnerText);
                try
                {
                    string[] Resolution = Resolution8.InnerText.Split('x');
                    string[] Area = Area8.InnerText.Split(',');

                    Resolution8X = int.Parse(Resolution[0]);
                    Resolution8Y = int.Parse(Resolution[1]);
                    Area8X = int.Parse(Area[0]);
                    Area8Y = int.Parse(Area[1]);
                    Area8Width = int.Parse(Area[2]);
                    Area8Height = int.Parse(Area[3]);

                }
                catch
                {

                }

                // The adds happen only after all eight entries are built, so the list holds either
                // all eight cameras in order or none.
                camObj.camlist.Add(camobj1);
                camObj.camlist.Add(camobj2);
                camObj.camlist.Add(camobj3);
                camObj.camlist.Add(camobj4);
                camObj.camlist.Add(camobj5);
                camObj.camlist.Add(camobj6);
                camObj.camlist.Add(camobj7);
                camObj.camlist.Add(camobj8);
            }
            catch (Exception ex)
            {

            }

        }

    }
}

/*
 * Holds a controller's connection and numbering settings and keeps them in an XML file.
 * ReaderIPObj carries two sets of values, one unsuffixed and one suffixed OUT, and each value
 * starts from a field initializer. ReaderIP keeps one static ReaderIPObj, and InitServer must run
 * first to create it and load the file. SaveReaderIP then writes values from another object into
 * the loaded document and copies them into that shared object. Only the unsuffixed settings are
 * read from the file, and only some of them are written back.
 */
using System;
using System.Xml;

namespace LorveLio
{
    /// <summary>
    /// Plain settings holder. Each property wraps a field initialized at the bottom of the class,
    /// so a fresh instance already has usable defaults.
    /// </summary>
    public class ReaderIPObj
    {
        /// <summary>
        /// InitServer loads the document from this path and SaveReaderIP saves it back to the same
        /// path.
        /// </summary>
        private string _filename = null;
        public string Filename { get { return _filename; } set { _filename = value; } }

        /// <summary>
        /// The loaded document is kept so SaveReaderIP can edit the same nodes and save them
        /// instead of rebuilding the file.
        /// </summary>
        private XmlDocument _xmlDocument = null;
        public XmlDocument xmlDocument { get { return _xmlDocument; } set { _xmlDocument = value; } }
        private string sControllerSN = "423131489";
        public int Reader3
        {
            get { return sReader3; }
            set { sReader3 = value; }
        }

        public int Reader4
        {
            get { return sReader4; }
            set { sReader4 = value; }
        }

        public string ControllerSNOUT
        {
            get { return sControllerSNOUT; }
            set { sControllerSNOUT = value; }
        }

        public string IPOUT
        {
            get { return sIPOUT; }
            set { sIPOUT = value; }
        }

        public string PortOUT
        {
            get { return sPortOUT; }
            set { sPortOUT = value; }
        }

        public int ReaderOUT1
        {
            get { return sReaderOUT1; }
            set { sReaderOUT1 = value; }
        }

        public int ReaderOUT2
        {
            get { return sReaderOUT2; }
            set { sReaderOUT2 = value; }
        }
        public int ReaderOUT3
        {
            get { return sReaderOUT3; }
            set { sReaderOUT3 = value; }
        }

        public int ReaderOUT4
        {
            get { return sReaderOUT4; }
            set { sReaderOUT4 = value; }
        }

        public int BarrierOUT1
        {
            get { return sBarrierOUT1; }
            set { sBarrierOUT1 = value; }
        }

        public int BarrierOUT2
        {
            get { return sBarrierOUT2; }
            set { sBarrierOUT2 = value; }
        }

        public string ControllerSN
        {
            get { return sControllerSN; }
            set { sControllerSN = value; }
        }

        public string IP
        {
            get { return sIP; }
            set { sIP = value; }
        }

        public string Port
        {
            get { return sPort; }
            set { sPort = value; }
        }

        public int Reader1
        {
            get { return sReader1; }
            set { sReader1 = value; }
        }

        public int Reader2
        {
            get { return sReader2; }
            set { sReader2 = value; }
        }

        public int Barrier1
        {
            get { return sBarrier1; }
            set { sBarrier1 = value; }
        }

        public int Barrier2
        {
            get { return sBarrier2; }
            set { sBarrier2 = value; }
        }
        /// <summary>
        /// These are the defaults used whenever the file does not supply a value. InitServer never
        /// reads the OUT fields from the file, so they keep these values unless a caller sets them.
        /// </summary>
        private string sIP = "192.168.1.123";
        private string sPort = "60000";
        private int sReader1 = 1;
        private int sReader2 = 2;
        private int sReader3 = 1;
        private int sReader4 = 2;
        private int sBarrier1 = 1;
        private int sBarrier2 = 2;
        private string sControllerSNOUT = "423131489";
        private string sIPOUT = "192.168.1.123";
        private string sPortOUT = "60000";
        private int sReaderOUT1 = 1;
        private int sReaderOUT2 = 2;
        private int sReaderOUT3 = 1;
        private int sReaderOUT4 = 1;
        private int sBarrierOUT1 = 1;
        private int sBarrierOUT2 = 2;
    }

    public class ReaderIP
    {
        /// <summary>
        /// The shared settings instance. It is null until InitServer runs and is replaced on each
        /// InitServer call.
        /// </summary>
        private static ReaderIPObj _readeobj;
        public static ReaderIPObj readerobj { get { return _readeobj; } set { _readeobj = value; } }

        public static void InitServer(string filename)
        {
            // A new object is created before loading, so a failure below leaves default values in
            // place rather than values from an earlier load.
            _readeobj = new ReaderIPObj();
            _readeobj.Filename = filename;
             try
            {
                _readeobj.xmlDocument = new XmlDocument();
                // With no resolver, Load does not fetch external DTDs or entities that the file
                // references.
                _readeobj.xmlDocument.XmlResolver = null;
                _readeobj.xmlDocument.Load(_readeobj.Filename);
                // Only the first element with each tag name is used, wherever it sits in the
                // document. A missing tag yields a null node, which throws at its assignment
                // below.
                XmlNode ControllerSN = _readeobj.xmlDocument.GetElementsByTagName("ControllerSN")[0];
                XmlNode IP = _readeobj.xmlDocument.GetElementsByTagName("IP")[0];
                XmlNode Port = _readeobj.xmlDocument.GetElementsByTagName("Port")[0];

                XmlNode Reader1 = _readeobj.xmlDocument.GetElementsByTagName("Reader1")[0];
                XmlNode Reader2 = _readeobj.xmlDocument.GetElementsByTagName("Reader2")[0];
                XmlNode Reader3 = _readeobj.xmlDocument.GetElementsByTagName("Reader3")[0];
                XmlNode Reader4 = _readeobj.xmlDocument.GetElementsByTagName("Reader4")[0];
                
                XmlNode Barrier1 = _readeobj.xmlDocument.GetElementsByTagName("Barrier1")[0];
                XmlNode Barrier2 = _readeobj.xmlDocument.GetElementsByTagName("Barrier2")[0];
               
                // The assignments run in order. If one throws (a missing node, or non-numeric text
                // in Convert.ToInt32), the values before it keep what the file gave and the rest
                // keep their defaults. The empty catch returns without reporting the failure.
                _readeobj.ControllerSN = ControllerSN.InnerText;
                _readeobj.IP = IP.InnerText;
                _readeobj.Port = Port.InnerText;
                _readeobj.Reader1 = Convert.ToInt32(Reader1.InnerText);
                _readeobj.Reader2 = Convert.ToInt32(Reader2.InnerText);
                _readeobj.Reader3 = Convert.ToInt32(Reader3.InnerText);
                _readeobj.Reader4 = Convert.ToInt32(Reader4.InnerText);
                _readeobj.Barrier1 = Convert.ToInt32(Barrier1.InnerText);
                _readeobj.Barrier2 = Convert.ToInt32(Barrier2.InnerText);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// InitServer must run first, because _readeobj is dereferenced before the try. If no
        /// document was loaded, the new empty document has none of the tags, so the null nodes
        /// throw and the method returns false.
        /// </summary>
        public static bool SaveReaderIP(ReaderIPObj readerIP)
        {
            if (_readeobj.xmlDocument == null)
                _readeobj.xmlDocument = new XmlDocument();
            try
            {
                XmlNode ControllerSN = _readeobj.xmlDocument.GetElementsByTagName("ControllerSN")[0];
                XmlNode IP = _readeobj.xmlDocument.GetElementsByTagName("IP")[0];
                XmlNode Port = _readeobj.xmlDocument.GetElementsByTagName("Port")[0];

                XmlNode Reader1 = _readeobj.xmlDocument.GetElementsByTagName("Reader1")[0];
                XmlNode Reader2 = _readeobj.xmlDocument.GetElementsByTagName("Reader2")[0];
                XmlNode Barrier1 = _readeobj.xmlDocument.GetElementsByTagName("Barrier1")[0];
                XmlNode Barrier2 = _readeobj.xmlDocument.GetElementsByTagName("Barrier2")[0];
                // Only ControllerSN, IP, Port, Reader1, Reader2, Barrier1 and Barrier2 are
                // written. Reader3, Reader4 and the OUT values are neither saved nor copied.
                ControllerSN.InnerText = readerIP.ControllerSN.ToString();
                IP.InnerText = readerIP.IP.ToString();
                Port.InnerText = readerIP.Port.ToString();

                Reader1.InnerText = readerIP.Reader1.ToString();
                Reader2.InnerText = readerIP.Reader2.ToString();
                Barrier1.InnerText = readerIP.Barrier1.ToString();
                Barrier2.InnerText = readerIP.Barrier2.ToString();

                // The shared object is updated before Save, so if saving throws it already holds
                // the new values while the file does not.
                _readeobj.ControllerSN = readerIP.ControllerSN.ToString(); 
                _readeobj.IP = readerIP.IP.ToString(); 
                _readeobj.Port = readerIP.Port.ToString(); 
                _readeobj.Reader1 = int.Parse(readerIP.Reader1.ToString()); 
                _readeobj.Reader2 = int.Parse( readerIP.Reader2.ToString()); 
                // The barrier values are parsed back from the node text just written, which holds
                // the same number.
                _readeobj.Barrier1 = Convert.ToInt32(Barrier1.InnerText);
                _readeobj.Barrier2 = Convert.ToInt32(Barrier2.InnerText);

                // Saves to the path given to InitServer. Any exception from the node lookups
                // through this save makes the method return false.
                _readeobj.xmlDocument.Save(_readeobj.Filename);
                return true;
            }
            catch (Exception ex) { return false; }
        }
    }
}

/*
 * Stores and loads JPEG images across a local root folder, two network shares and a USB folder,
 * all built from MyServerConfig.serverConfigObj. The save methods clone the given bitmap and pick
 * destinations from this machine's address and the first server's address. When either is the
 * loopback address, they write a copy to the local root; otherwise they write to each share whose
 * host answers a ping. They then write to the USB folder if it exists and dispose both bitmaps.
 * The load methods try the same places, then USB, then fall back to a blank 320×480 bitmap.
 * GetBitmap crops one half of an image.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Net.NetworkInformation;
using System.Net;
using System.Windows.Forms;

namespace LorveLio
{
   public  class SaveDb
    {
       //get LocalIp
       public static bool IsLanIP(string addresss)
       {
           bool pingable = false;
           using(Ping pinger = new Ping())
           {
               IPAddress ip;
               string input = addresss.ToString();
               // Removes double backslashes and keeps the text before the next single backslash,
               // so a share path of the form \\host\folder yields host. That text must be a
               // literal IP address: Parse runs outside the try, so a host name throws to the
               // caller. Ping errors and timeouts after 1000 ms give false.
               input = input.Replace(@"\\", "");
               input = input.Split(new string[] { "\\" }, StringSplitOptions.None)[0];
               ip = IPAddress.Parse(input);
               try
               {
                   PingReply reply = pinger.Send(ip, 1000, new byte[0]);
                   pingable = (reply.Status == IPStatus.Success);

               }
               catch 
               {
                   pingable = false;
               }
               return pingable;
           }
           
       }

       /// <summary>
       /// Walks every address of this host and keeps the last IPv4 one (AddressFamily
       /// InterNetwork), returning "" when there is none. Callers compare it with the loopback
       /// address to choose local storage.
       /// </summary>
       public static string LocalIPAddress()
       {
           IPHostEntry host;
           string localIP = "";

           host = Dns.GetHostEntry(Dns.GetHostName());
           foreach (IPAddress ip in host.AddressList)
           {
               if (ip.AddressFamily.ToString() == "InterNetwork")
               {
                   localIP = ip.ToString();

               }
           }
           return localIP;
       }


       #region Safe 

       /// <summary>
       /// Saves data as img.jpg under FolderName\path\ and a folder for today's date at each chosen
       /// destination. data is disposed before returning, including on the exception path, so the
       /// caller must not use it afterwards. A null data writes nothing and gives false, though the
       /// folders are still created.
       /// </summary>
       public static bool ThreadProcSafe(string path, string img, Bitmap data)
       {
           Bitmap temp = null;
           try
           {
               // All writes use this clone; both the clone and data are disposed at the end.
               if (data != null)
                   temp = (Bitmap)data.Clone();
               int check = 0;

               // Local date formatted year-month-day, so one day's images share a folder;
               // ShowImage reads the same format back.
               string pathandtime = DateTime.Now.ToString("yyyy-MM-dd");

               string path1 = "\\\\" + MyServerConfig.serverConfigObj.ServerAdd + "\\" + MyServerConfig.serverConfigObj.FolderName + "\\" + path + "\\" + pathandtime;
               string path2 = "\\\\" + MyServerConfig.serverConfigObj.ServerAdd2 + "\\" + MyServerConfig.serverConfigObj.FolderName + "\\" + path + "\\" + pathandtime;
               // FolderUSB and FolderRoot are joined to FolderName with no separator, so those
               // settings need their own trailing backslash.
               string usbpath = MyServerConfig.serverConfigObj.FolderUSB + MyServerConfig.serverConfigObj.FolderName + "\\" + path + "\\" + pathandtime;

               string rootpath = MyServerConfig.serverConfigObj.FolderRoot + MyServerConfig.serverConfigObj.FolderName + "\\" + path + "\\" + pathandtime;

               // When this machine's last IPv4 address or the first server's address is the
               // loopback address, only the local root is used and neither share is tried.
               if (LocalIPAddress() == "127.0.0.1" || MyServerConfig.serverConfigObj.ServerAdd == "127.0.0.1")
               {
                   #region sotre local

                   if (!Directory.Exists(rootpath))
                       Directory.CreateDirectory(rootpath);


                   if (temp != null)
                   {
                       WriteFileStream(temp, rootpath + @"\" + img + ".jpg");
                       check++;
                   }

                   #endregion
               }
               else
               {
                   #region store server

                   // write server 
                   try
                   {
                       if (IsLanIP(MyServerConfig.serverConfigObj.ServerAdd))
                       {
                           if (!Directory.Exists(path1))
                               Directory.CreateDirectory(path1);

                           if (temp != null)
                           {
                               WriteFileStream(temp, path1 + @"\" + img + ".jpg");
                               check++;
                           }
                       }
                   }
                   catch { }

                   // Each share has its own try, so a failure on the first server does not prevent
                   // a write to the second.
                   try
                   {
                       // Skipped when both settings name the same server, which would otherwise
                       // receive the same file twice.
                       if (MyServerConfig.serverConfigObj.ServerAdd != MyServerConfig.serverConfigObj.ServerAdd2)
                       {
                           if (IsLanIP(MyServerConfig.serverConfigObj.ServerAdd2))
                           {
                               if (!Directory.Exists(path2))
                                   Directory.CreateDirectory(path2);

                               if (temp != null)
                               {
                                   WriteFileStream(temp, path2 + @"\" + img + ".jpg");
                                   check++;
                               }
                           }
                       }
                   }
                   catch { }

                   #endregion
               }

               // The USB copy is made in both the local and the server case, whenever the
               // FolderUSB directory exists.
               if (Directory.Exists(MyServerConfig.serverConfigObj.FolderUSB))
               {
                   #region usb

                   if (!Directory.Exists(usbpath))
                       Directory.CreateDirectory(usbpath);

                   if (temp != null)
                   {
                       WriteFileStream(temp, usbpath + @"\" + img + ".jpg");
                       check++;
                   }

                   #endregion
               }

               if (data != null)
                   data.Dispose();
               if (temp != null)
                   temp.Dispose();

               // check counts destinations handed to WriteFileStream, which catches its own
               // errors, so true means at least one write was attempted.
               if (check == 0)
                   return false;
               else
                   return true;
           }
           catch
           {
               if (data != null)
                   data.Dispose();
               if (temp != null)
                   temp.Dispose();
               return false;
           }

       }
       #endregion
       // Read File Form File
       private static Bitmap readFileStream(string path)
       {
           try
           {
               // Reads the whole file into memory before decoding, so the file is closed before
               // the Bitmap exists. Any failure, a missing file included, returns null, which
               // callers treat as not found.
               MemoryStream stream = new MemoryStream();
               FileStream fs = new FileStream(path, FileMode.Open);
               byte[] temp = new byte[fs.Length];

               try
               {
                   fs.Read(temp, 0, temp.Length);
               }
               catch
               {
               }
               fs.Close();
               fs.Dispose();
               try
               {
                   stream.Write(temp, 0, Convert.ToInt32(temp.Length));
               }
               catch
               {
               }

               stream.Position = 0;
               Bitmap loaded = new Bitmap(stream);
               // GDI+ needs a stream-backed Bitmap's stream to stay open; this copy owns its
               // pixels, so loaded and the stream can be released.
               Bitmap imageBMP = new Bitmap(loaded);
               loaded.Dispose();
               stream.Close();
               stream.Dispose();
               return imageBMP;
           }
           catch { return null; }
       }

       /// <summary>
       /// Encodes to JPEG in memory first, then writes the bytes. Errors are caught and not
       /// reported; if encoding fails, a zero-byte file is still created.
       /// </summary>
       private static void WriteFileStream(Bitmap input,string path)
       {
           try
           {
               MemoryStream ms = new MemoryStream();
               try
               {
                   input.Save(ms, ImageFormat.Jpeg);
               }
               catch
               {
               }
               byte[] temp = ms.ToArray();
               ms.Close();
               ms.Dispose();
               // FileMode.Create replaces any existing file of that name.
               FileStream fs = new FileStream(path, FileMode.Create);
               try
               {
                   fs.Write(temp, 0, temp.Length);
               }
               catch
               {
               }
               fs.Close();
               fs.Dispose();
           }
           catch
           {

           }
       }

       /// <summary>
       /// Same destinations, ownership of data and result as ThreadProcSafe, but without the date
       /// folder: files go to FolderName\path\img.jpg.
       /// </summary>
       public static bool SaveTictketImages(string path, string img, Bitmap data)
       {
           Bitmap temp = null;
           try
           {
               if (data != null)
                   temp = (Bitmap)data.Clone();
               int check = 0;

               string path1 = "\\\\" + MyServerConfig.serverConfigObj.ServerAdd + "\\" + MyServerConfig.serverConfigObj.FolderName + "\\" + path;
               string path2 = "\\\\" + MyServerConfig.serverConfigObj.ServerAdd2 + "\\" + MyServerConfig.serverConfigObj.FolderName + "\\" + path;
               string usbpath = MyServerConfig.serverConfigObj.FolderUSB + MyServerConfig.serverConfigObj.FolderName + "\\" + path;

               string rootpath = MyServerConfig.serverConfigObj.FolderRoot + MyServerConfig.serverConfigObj.FolderName + "\\" + path;

               if (LocalIPAddress() == "127.0.0.1" || MyServerConfig.serverConfigObj.ServerAdd == "127.0.0.1")
               {
                   #region sotre local

                   if (!Directory.Exists(rootpath))
                       Directory.CreateDirectory(rootpath);


                   if (temp != null)
                   {
                       WriteFileStream(temp, rootpath + @"\" + img + ".jpg");
                       check++;
                   }

                   #endregion
               }
               else
               {
                   #region store server

                   // write server 
                   try
                   {
                       if (IsLanIP(MyServerConfig.serverConfigObj.ServerAdd))
                       {
                           if (!Directory.Exists(path1))
                               Directory.CreateDirectory(path1);

                           if (temp != null)
                           {
                               WriteFileStream(temp, path1 + @"\" + img + ".jpg");
                               check++;
                           }
                       }
                   }
                   catch { }

                   try
                   {
                       if (MyServerConfig.serverConfigObj.ServerAdd != MyServerConfig.serverConfigObj.ServerAdd2)
                       {
                           if (IsLanIP(MyServerConfig.serverConfigObj.ServerAdd2))
                           {
                               if (!Directory.Exists(path2))
                                   Directory.CreateDirectory(path2);

                               if (temp != null)
                               {
                                   WriteFileStream(temp, path2 + @"\" + img + ".jpg");
                                   check++;
                               }
                           }
                       }
                   }
                   catch { }


                   #endregion
               }

               if (Directory.Exists(MyServerConfig.serverConfigObj.FolderUSB))
               {
                   #region usb

                   if (!Directory.Exists(usbpath))
                       Directory.CreateDirectory(usbpath);

                   if (temp != null)
                   {
                       WriteFileStream(temp, usbpath + @"\" + img + ".jpg");
                       check++;
                   }

                   #endregion
               }

               if (data != null)
                   data.Dispose();
               if (temp != null)
                   temp.Dispose();

               if (check == 0)
                   return false;
               else
                   return true;
           }
           catch
           {
               if (data != null)
                   data.Dispose();
               if (temp != null)
                   temp.Dispose();
               return false;
           }
       }


       /// <summary>
       /// Looks for FolderName\path\image.jpg under FolderRoot when local storage applies.
       /// Otherwise it tries the first share if its host answers and the file exists, then the
       /// second share if it is a different server. USB comes next and a blank 320×480 bitmap last,
       /// so a bitmap is returned even when nothing is found.
       /// </summary>
       public static Bitmap ShowTictketImages(string path, string image)
       {
           Bitmap result = null;

           string path1 = "\\\\" + MyServerConfig.serverConfigObj.ServerAdd + "\\" + MyServerConfig.serverConfigObj.FolderName + "\\" + path + @"\" + image + ".jpg";
           string path2 = "\\\\" + MyServerConfig.serverConfigObj.ServerAdd2 + "\\" + MyServerConfig.serverConfigObj.FolderName + "\\" + path + @"\" + image + ".jpg";
           string path3 = MyServerConfig.serverConfigObj.FolderRoot + MyServerConfig.serverConfigObj.FolderName + "\\" + path + @"\" + image + ".jpg";

           string usbpath = MyServerConfig.serverConfigObj.FolderUSB + MyServerConfig.serverConfigObj.FolderName + "\\" + path + @"\" + image + ".jpg";

           try
           {
               if (LocalIPAddress() == "127.0.0.1" || MyServerConfig.serverConfigObj.ServerAdd == "127.0.0.1")
               {
                   if (File.Exists(path3))
                       result = readFileStream(path3);
               }
               else
               {
                   bool getLan = false;

                   if (IsLanIP(MyServerConfig.serverConfigObj.ServerAdd))
                       if (File.Exists(path1))
                       {
                           result = readFileStream(path1);
                           getLan = true;
                       }

                   // getLan is set only after the first share's file was read, so the second share
                   // is searched when the first host is down or lacks the file.
                   if (!getLan)
                       if (MyServerConfig.serverConfigObj.ServerAdd != MyServerConfig.serverConfigObj.ServerAdd2)
                           if (IsLanIP(MyServerConfig.serverConfigObj.ServerAdd2))
                               if (File.Exists(path2))
                                   result = readFileStream(path2);

               }

               if (result == null)
                   if (File.Exists(usbpath))
                       result = readFileStream(usbpath);

               if (result == null)
                   result = new Bitmap(320, 480);

               // The bitmap is returned, and the caller owns it.
               return result;
           }
           catch
           {
               // The catch repeats the USB and blank fallbacks, so an exception from the address
               // lookup or ping still yields a bitmap.
               if (result == null)
                   if (File.Exists(usbpath))
                       result = readFileStream(usbpath);

               if (result == null)
                   result = new Bitmap(320, 480);

               return result;
           }
       }


       /// <summary>
       /// Looks in the date folder taken from xeRa.TimeStart, in the same format ThreadProcSafe
       /// creates. Here the share paths are read without a File.Exists check, and readFileStream
       /// gives null for a missing file, which falls through to USB.
       /// </summary>
       public static Bitmap ShowImage(string path, Car xeRa, string image)
       {
           Bitmap result = null;

           string path1 = "\\\\" + MyServerConfig.serverConfigObj.ServerAdd + "\\" + MyServerConfig.serverConfigObj.FolderName + "\\" + path + @"\" + xeRa.TimeStart.ToString("yyyy-MM-dd") + @"\" + image + ".jpg";
           string path2 = "\\\\" + MyServerConfig.serverConfigObj.ServerAdd2 + "\\" + MyServerConfig.serverConfigObj.FolderName + "\\" + path + @"\" + xeRa.TimeStart.ToString("yyyy-MM-dd") + @"\" + image + ".jpg";
           string path3 = MyServerConfig.serverConfigObj.FolderRoot + MyServerConfig.serverConfigObj.FolderName + "\\" + path + @"\" + xeRa.TimeStart.ToString("yyyy-MM-dd") + @"\" + image + ".jpg";

           // This path puts a backslash between FolderUSB and FolderName.
           string usbpath = MyServerConfig.serverConfigObj.FolderUSB + "\\" + MyServerConfig.serverConfigObj.FolderName + "\\" + path + @"\" + xeRa.TimeStart.ToString("yyyy-MM-dd") + @"\" + image + ".jpg";

           try
           {
               if (LocalIPAddress() == "127.0.0.1" || MyServerConfig.serverConfigObj.ServerAdd == "127.0.0.1")
               {
                   if (File.Exists(path3))
                       result = readFileStream(path3);
               }
               else
               {
                   bool getLan = false;
                   // getLan is set as soon as the first host answers ping, so the second share is
                   // tried only when the first host does not answer.
                   if (IsLanIP(MyServerConfig.serverConfigObj.ServerAdd))
                   {
                       result = readFileStream(path1);
                       getLan = true;
                   }

                   if (!getLan)
                       if (MyServerConfig.serverConfigObj.ServerAdd != MyServerConfig.serverConfigObj.ServerAdd2)
                           if (IsLanIP(MyServerConfig.serverConfigObj.ServerAdd2))
                               result = readFileStream(path2);
               }

               if (result == null)
                   if (File.Exists(usbpath))
                       result = readFileStream(usbpath);

               if (result == null)
                   result = new Bitmap(320, 480);

               return result;
           }
           catch
           {
               if (result == null)
                   if (File.Exists(usbpath))
                       result = readFileStream(usbpath);

               if (result == null)
                   result = new Bitmap(320, 480);

               return result;
           }
       }

       /// <summary>
       /// datetime is used verbatim as the folder name, so it must match the year-month-day form
       /// the save methods write. The search order and fallbacks are those of ShowTictketImages.
       /// </summary>
       public static Bitmap ShowImage(string path, string datetime, string image)
       {
           Bitmap result = null;

           string path1 = "\\\\" + MyServerConfig.serverConfigObj.ServerAdd + "\\" + MyServerConfig.serverConfigObj.FolderName + "\\" + path + @"\" + datetime + @"\" + image + ".jpg";
           string path2 = "\\\\" + MyServerConfig.serverConfigObj.ServerAdd2 + "\\" + MyServerConfig.serverConfigObj.FolderName + "\\" + path + @"\" + datetime + @"\" + image + ".jpg";
           string path3 = MyServerConfig.serverConfigObj.FolderRoot + MyServerConfig.serverConfigObj.FolderName + "\\" + path + @"\" + datetime + @"\" + image + ".jpg";

           string usbpath = MyServerConfig.serverConfigObj.FolderUSB + MyServerConfig.serverConfigObj.FolderName + "\\" + path + @"\" + datetime + @"\" + image + ".jpg";

           try
           {
               if (LocalIPAddress() == "127.0.0.1" || MyServerConfig.serverConfigObj.ServerAdd == "127.0.0.1")
               {
                   if (File.Exists(path3))
                       result = readFileStream(path3);
               }
               else
               {
                   bool getLan = false;

                   if (IsLanIP(MyServerConfig.serverConfigObj.ServerAdd))
                       if (File.Exists(path1))
                       {
                           result = readFileStream(path1);
                           getLan = true;
                       }

                   if (!getLan)
                       if (MyServerConfig.serverConfigObj.ServerAdd != MyServerConfig.serverConfigObj.ServerAdd2)
                           if (IsLanIP(MyServerConfig.serverConfigObj.ServerAdd2))
                               if (File.Exists(path2))
                                   result = readFileStream(path2);

               }

               if (result == null)
                   if (File.Exists(usbpath))
                       result = readFileStream(usbpath);

               if (result == null)
                   result = new Bitmap(320, 480);

               return result;
           }
           catch
           {
               if (result == null)
                   if (File.Exists(usbpath))
                       result = readFileStream(usbpath);

               if (result == null)
                   result = new Bitmap(320, 480);

               return result;
           }
       }




       /// <summary>
       /// Crops one half of bmp into a new 24-bit RGB bitmap: position 1 gives the left half, 2 the
       /// right, 3 the top, and any other value the bottom. bmp stays with the caller, and null
       /// gives null.
       /// </summary>
       public static Bitmap GetBitmap(Bitmap bmp, int position)
       {
           if (bmp == null)
               return null;
           Bitmap bmpReturn = null;
           try
           {
               if (position == 1) //get left half
               {
                   bmpReturn = new Bitmap(bmp.Width / 2, bmp.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                   Graphics g = Graphics.FromImage(bmpReturn);
                   Rectangle src = new Rectangle(0, 0, bmp.Width / 2, bmp.Height);
                   Rectangle des = new Rectangle(0, 0, bmpReturn.Width, bmpReturn.Height);
                   g.DrawImage(bmp, des, src, GraphicsUnit.Pixel);
               }
               else if (position == 2) //get right half
               {
                   bmpReturn = new Bitmap(bmp.Width / 2, bmp.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                   Graphics g = Graphics.FromImage(bmpReturn);
                   // Integer halves: for a 641-pixel-wide image, this copies columns 320 to 639,
                   // so the last column is in neither half.
                   Rectangle src = new Rectangle(bmp.Width / 2, 0, bmp.Width / 2, bmp.Height);
                   Rectangle des = new Rectangle(0, 0, bmpReturn.Width, bmpReturn.Height);
                   g.DrawImage(bmp, des, src, GraphicsUnit.Pixel);
               }
               else if (position == 3) // get top half
               {
                   bmpReturn = new Bitmap(bmp.Width, bmp.Height / 2, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                   Graphics g = Graphics.FromImage(bmpReturn);
                   Rectangle src = new Rectangle(0, 0, bmp.Width, bmp.Height / 2);
                   Rectangle des = new Rectangle(0, 0, bmpReturn.Width, bmpReturn.Height);
                   g.DrawImage(bmp, des, src, GraphicsUnit.Pixel);
               }
               else // get bottom half
               {
                   bmpReturn = new Bitmap(bmp.Width, bmp.Height / 2, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                   Graphics g = Graphics.FromImage(bmpReturn);
                   Rectangle src = new Rectangle(0, bmp.Height / 2, bmp.Width, bmp.Height / 2);
                   Rectangle des = new Rectangle(0, 0, bmpReturn.Width, bmpReturn.Height);
                   g.DrawImage(bmp, des, src, GraphicsUnit.Pixel);
               }
           }
           catch
           {

           }
           // After an exception, returns bmpReturn as it stands. That is null if the allocation
           // failed, as for a 1-pixel-wide image whose half width is 0.
           return bmpReturn;
       }
    }
}

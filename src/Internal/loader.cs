/*
 * Resolves assemblies the runtime cannot find by reading encrypted files from disk, decrypting
 * them in memory and loading the result. A call to init hooks the resolve handler into the current
 * application domain, and uninit unhooks it. When a lookup fails, the handler turns the requested
 * name into a file name and looks for that file beside the application or in its bin folder. It
 * then passes the file to the single shared instance, which decrypts it with Rijndael, loads the
 * bytes as an assembly and caches it by full name.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Security.Permissions;
using Cognex.GalnoRia.DataMan.Utils;

namespace Cognex.GalnoRia.DataMan.UI.Internal
{
    internal class loader
    {
        private byte[] key_;
        private byte[] iv_;
        /// <summary>
        /// Maps each requested full assembly name to the Assembly already loaded for it, so a
        /// repeated request returns the same instance without reading the file again.
        /// </summary>
        private Hashtable assmCache_ = new Hashtable();

        private loader() {
             key_ = Convert.FromBase64String("AAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA=");
             iv_ = Convert.FromBase64String("AAAAAAAAAAAAAAAAAAAAAA==");
        }

        /// <summary>
        /// Must run before any code that needs one of these assemblies is reached; the entry point
        /// calls it right after its trust checks.
        /// </summary>
        internal static void init() {
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);
        }

        internal static void uninit() {
            AppDomain.CurrentDomain.AssemblyResolve -= new ResolveEventHandler(CurrentDomain_AssemblyResolve);
        }

        private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args) {
            Match m = Regex.Match(args.Name, "^([^,]+),");

            string filename = "";

            if (m.Success) {
                filename = m.Groups[1].Value;
                // Refuses simple names holding characters not allowed in a file name, so the
                // lookup stays a single file name in the folders below.
                if (filename.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0) {
                    return null;
                }
                filename += ".cld";
            }
            else {
                return null;
            }

            // Looks in the application base folder first and then in its bin subfolder; null is
            // returned when neither holds the file.
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            string path = Path.Combine(baseDir, filename);
            if (!File.Exists(path)) {
                path = Path.Combine(baseDir, "bin", filename);
                if (!File.Exists(path)) {
                    return null;
                }
            }
            filename = path;

            return only_.loadAssembly(args.Name, filename);
        }

        private Assembly loadAssembly(string fullName, string filename) {
            if (assmCache_.ContainsKey(fullName)) {
                return assmCache_[fullName] as Assembly;
            }

            using (FileStream fs = File.OpenRead(filename)) {

                byte[] bytes = new byte[fs.Length];
                fs.Read(bytes, 0, bytes.Length);
                fs.Close();
                // Decrypts the whole file in memory with the instance key and IV, copying the
                // plain bytes into msO in chunks of 1024.
                RijndaelManaged AlgR = new RijndaelManaged();
                ICryptoTransform CTransform = AlgR.CreateDecryptor(key_,iv_);
        
                MemoryStream msOut = new MemoryStream(bytes);
                CryptoStream OCStream = new CryptoStream(msOut, CTransform, CryptoStreamMode.Read);
        
                byte[] Buffer = new byte[1024];
                bool EOFR = false;
                MemoryStream msO = new MemoryStream();
                int BytesRead;
                while (!EOFR)  {
                    BytesRead = OCStream.Read(Buffer, 0, Buffer.Length);
                    if (BytesRead < Buffer.Length) {
                        EOFR = true;
                    }
                    msO.Write(Buffer, 0, BytesRead);
                }
                byte[] theBuffer = msO.GetBuffer();
                Assembly outAssm = System.Reflection.Assembly.Load(theBuffer);
                assmCache_[fullName] = outAssm;
                return outAssm;
            }
        }

 		/// <summary>
 		/// Created when the class is first used; the static resolve handler reaches the key, IV and
 		/// cache only through this instance.
 		/// </summary>
 		private static loader only_ = new loader();
    }
}

using System;
using System.IO;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Text;

namespace BelveVik.Data
{
    public class DataClass
    {
        string fname = "";

        /// <summary>
        /// Reads data from XML format
        /// </summary>
        /// <param name="data"></param>
        /// <param name="fileName"></param>
        /// <returns>The deserialized file</returns>
        public object ReadData(object data, string fileName)
        {
            fname = fileName;
            return DeSerialize(data.GetType(), fileName);
        }

        /// <summary>
        /// Serializes data to an XML format
        /// </summary>
        /// <param name="data"></param>
        /// <param name="fileName"></param>
        public void WriteData(object data, string fileName)
        {
            Serialize(data, fileName);
        }

        /// <summary>
        /// Make a deep copy of a (non-polymorphic) object.
        /// OBS This deep copy is taylored to a ProSlipData object - it should not be changed to act on a generig type.
        /// </summary>
        /// <param name="data">the object.</param>
        /// <returns></returns>
        public static object DeepCopy(object data)
        {
            string fileName = Path.GetTempFileName();
            
            System.Xml.Serialization.XmlSerializer xml = new System.Xml.Serialization.XmlSerializer(data.GetType());
            System.IO.MemoryStream ms1 = new MemoryStream();
			xml.Serialize(ms1, data);
            MemoryStream ms2 = Encode(ms1);
            ms1.Close();

            System.IO.FileStream fs = new System.IO.FileStream(fileName, FileMode.Create);
            ms2.WriteTo(fs);
            ms2.Close();
            fs.Close();

            Type t = data.GetType();
            byte[] dstBuffer;
            byte[] decodeBuffer;
            MemoryStream ms;
            using (FileStream f = new System.IO.FileStream(fileName, FileMode.Open, FileAccess.ReadWrite))
            {
                dstBuffer = new byte[f.Length];
                f.Read(dstBuffer, 0, (int)f.Length);
                decodeBuffer = Decode(dstBuffer);
                ms = new MemoryStream(decodeBuffer);
                xml = new XmlSerializer (t);
                data = xml.Deserialize(ms);
            }

            try {
                System.IO.File.Delete(fileName);
			} catch {}

            return data;
        }
        
        /// <summary>
        /// Serialize (F21A) to XML format
        /// </summary>
        /// <param name="data">the containter</param>
        /// <param name="fileName">the file</param>
        private void Serialize(object data, string fileName)
        {
            System.Xml.Serialization.XmlSerializer xml = new System.Xml.Serialization.XmlSerializer(data.GetType());
            System.IO.MemoryStream ms1 = new MemoryStream();
                xml.Serialize(ms1, data);
            System.IO.FileStream fs = new System.IO.FileStream(fileName, FileMode.Create);
            ms1.WriteTo(fs);
            ms1.Close();
            fs.Close();

            // encode
            MemoryStream ms2 = Encode(ms1);
            ms1.Close();

            fs = new System.IO.FileStream(fileName, FileMode.Create);
            ms2.WriteTo(fs);
            ms2.Close();
            fs.Close();
        }

        static MemoryStream Encode(MemoryStream ms)
        {
            byte [] buffer = ms.ToArray();

            byte[] encrBuffer = EncryptText(buffer);

            MemoryStream eMs = new MemoryStream(encrBuffer);

            return eMs;
        }
        
        /// <summary>
        /// Decodes the data buffer
        /// </summary>
        /// <param name="encodedBuffer">the encoded buffer</param>
        /// <returns>the decoded buffer</returns>
        static byte [] Decode(byte[] encodedBuffer)
        {
            byte[] buffer = DecryptText(encodedBuffer);

            return buffer;
        }

        /// <summary>
        /// Deserializes a file
        /// </summary>
        /// <param name="type"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private object DeSerialize(Type type, string fileName)
        {
            object retObj = null;

            // deserialize the contents of the file
            using (FileStream f = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                byte[] encryptedBuffer = new byte[f.Length];
                byte[] decryptedBuffer;
                f.Read(encryptedBuffer, 0, (int)f.Length);

                decryptedBuffer = Decode(encryptedBuffer);

                MemoryStream ms = new MemoryStream(decryptedBuffer);

                XmlSerializer xml = new XmlSerializer(type);
                retObj = xml.Deserialize(ms);
            }
            return retObj;
        }

        /// <summary>
        /// Encrypts a byte stream
        /// </summary>
        /// <param name="bMsg"></param>
        /// <returns></returns>
        private static byte[] EncryptTextDPAPI(byte[] bMsg)
        {
            byte[] entropy = new byte[] {1,2,3,4,5,6,7,8};
            byte[] bEnc = System.Security.Cryptography.ProtectedData.Protect(bMsg, entropy, DataProtectionScope.CurrentUser);
            return bEnc;
        }

        /// <summary>
        /// Decrypts an encoded byte stream
        /// </summary>
        /// <param name="bEnc">the encoded byte stream</param>
        /// <returns></returns>
        private static byte[] DecryptTextDPAPI(byte[] bEnc)
        {
            byte[] entropy = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 };

            UTF8Encoding encoding = new UTF8Encoding();
            byte[] bMsg = System.Security.Cryptography.ProtectedData.Unprotect(bEnc, entropy, DataProtectionScope.CurrentUser);

            return bMsg;
        }

        /// <summary>
        /// Encrypts a byte stream
        /// </summary>
        /// <param name="bMsg">the byte stream</param>
        /// <returns>the encrypted byte stream</returns>
        private static byte [] EncryptText(byte [] bMsg)
        {
            DESCryptoServiceProvider provider = new DESCryptoServiceProvider();

            Encoding encoding = new UTF8Encoding();

            byte[] rgbKey = encoding.GetBytes("12345678");
            byte[] IV = new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };

            // Create an encryptor and encrypt in one step.
            ICryptoTransform t = provider.CreateEncryptor(rgbKey, IV);
            byte[] bEnc = t.TransformFinalBlock(bMsg, 0, bMsg.Length);

            return bEnc;
        }

        /// <summary>
        /// Decrypts an encoded byte stream
        /// </summary>
        /// <param name="bEnc">the encoded byte stream</param>
        /// <returns>the decrypted byte stream</returns>
        private static byte[] DecryptText(byte[] bEnc)
        {
            DESCryptoServiceProvider provider = new DESCryptoServiceProvider();

            Encoding encoding = new UTF8Encoding();

            byte[] rgbKey = encoding.GetBytes("12345678");
            byte[] IV = new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };

            // Create a decryptor and decrypt in one step.
            ICryptoTransform t = provider.CreateDecryptor(rgbKey, IV);
            byte[] bMsg = t.TransformFinalBlock(bEnc, 0, bEnc.Length);

            return bMsg;
        }

        public void DecryptLastReadFileToCsv()
        {
            string inputFile = fname;
            string oFName, outputFile;
            int index;

            index = fname.Length - Path.GetExtension(fname).Length;
            oFName = fname.Substring(0, index).TrimEnd(new char[] { });
            outputFile = oFName + "k.csv";

            // decrypt
            DESCryptoServiceProvider provider = new DESCryptoServiceProvider();

            Encoding encoding = new UTF8Encoding();

            byte[] rgbKey = encoding.GetBytes("12345678");
            byte[] IV = new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };

            FileStream fs = new FileStream(inputFile, FileMode.Open, FileAccess.Read);
            ICryptoTransform t = provider.CreateDecryptor(rgbKey, IV);
            CryptoStream crypt = new CryptoStream(fs, t, CryptoStreamMode.Read);

            // Disposing the reader closes the crypto stream and the file with it.
            using (StreamReader reader = new StreamReader(crypt))
            using (StreamWriter writer = new StreamWriter(outputFile))
            {
                string text = reader.ReadToEnd();
                writer.Write(text);
                writer.Flush();
                writer.Close();
            }
        }

        private static string EncryptText(string textToEncrypt)
        {
            Encoding encoding = new UTF8Encoding();
            return Convert.ToBase64String(EncryptText(encoding.GetBytes(textToEncrypt)));
        }


        private static string DecryptText(string textToDecrypt)
        {
            byte[] bMsg = Convert.FromBase64String(textToDecrypt);
            Encoding encoding = new UTF8Encoding();
            return encoding.GetString(DecryptText(bMsg));
        }

        /// <summary>
        /// Serializes a project to a Pro-Energy file
        /// </summary>
        /// <param name="fileName">The file name</param>
        /// <param name="motors">List of active motors</param>
        /// <param name="loads">List of active loads</param>
        /// <param name="byPassConnector">Whether a ByPass Connector is selected</param>
        /// <param name="numberOfStarts">Number of starts selected</param>
        /// <param name="onFactor">On Time Factor selected</param>
        /// <param name="selectedLoadIndex">the selected load index</param>
        internal void SaveProject(string fileName, MotorClass motors, LoadClass loads, bool byPassConnector, int numberOfStarts, int onFactor, int selectedLoadIndex)
        {
            ProjectType projectType = new ProjectType();

            // program version
            projectType.ProjectVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

            // massage data into project format
            if (loads.SelectedLoad != null)
            {
                projectType.SelectedLoad = loads.SelectedLoad.LoadData;
                
                if(loads.UserEditedLoad != null)
                projectType.UserEditedLoad = loads.UserEditedLoad.LoadData;
                
                projectType.LoadShaftSpeed = loads.SelectedLoad.LoadShaftSpeed;
            }
            projectType.SelectedMotor = motors.SelectedMotor.GetMotorDataType();
            projectType.AmbientTemperature = ProjectClass.AmbientTemperature.Value;
            projectType.ByPassContactor = byPassConnector;
            projectType.Frequency = ProjectClass.Frequency.Value;
            projectType.MainVoltage = ProjectClass.MainVoltage.Value;
            projectType.MaxAltitude = ProjectClass.MaxAltitude.Value;
            projectType.NumberOfStarts = numberOfStarts;
            projectType.OnFactor = onFactor;
            projectType.ByPassContactor = byPassConnector;
            projectType.MotorManufacturer = motors.SelectedMotor.Manufacturer;
            projectType.MotorTypeDesignation = motors.SelectedMotor.TypeDesignation;
            projectType.SelectedLoadIndex = selectedLoadIndex;
            projectType.UserEditedLoadCurve = loads.UserEditedTypeCurve;
            if (loads.UserEditedLoad != null && !string.IsNullOrEmpty(loads.UserEditedLoad.LoadData.Name))
            {
                projectType.UserEditedLoadName = loads.UserEditedLoad.LoadData.Name;
            }
            projectType.MILoadShaft = ProjectClass.LoadShaft.Value.ToString();
            projectType.PowerInService = ProjectClass.PowerInService.Value;
            projectType.RelativeStartingCurrent = ProjectClass.RelativeStartingCurrent.Value;
            projectType.DefaultMotorSelected = motors.IsDefaultMotorSelected;
            projectType.RelativeStartingTorque = motors.SelectedMotor.MotorData.RtdTst400;
            projectType.RatedCurrent = motors.SelectedMotor.MotorData.RtdIn400;
            projectType.RatedTorque = motors.SelectedMotor.MotorData.RtdTn;
            projectType.RatedPower = motors.SelectedMotor.MotorData.RtdPower;
            projectType.RatedSpeed = motors.SelectedMotor.MotorData.RtdSpeed400;
            projectType.RelativeMaximumTorque = motors.SelectedMotor.MotorData.RtdTmax400;
            projectType.MomentofInertia = motors.SelectedMotor.MotorData.Jrot;

            // save to the file
            WriteData(projectType, fileName);
        }
    }
}

using System;
using System.Collections;
using System.Xml;
using System.IO;
using System.Reflection;
using System.Security;
using System.Text;

namespace NorleRio
{
	/// <summary>
	/// (!) Хранение текущих настроек.
	/// </summary>
	public abstract class BaseAppSettings {
		
		private Hashtable _list = new Hashtable();
		private string _filePath = string.Empty;
		
		
		// ------------------ ГОТОВЫЕ ФУНКЦИИ ------------------
		#region ГОТОВЫЕ ФУНКЦИИ
		
		/// <summary>
		/// Конструктор, require config for correct func
		/// </summary>
	    public BaseAppSettings()
	    {
	     	//Считываем файл настроек из бинарника
	    	ReadConfig(filePath:null);
	    }
	    
		/// <summary>
		/// Конструктор, задание конфиг-файла
		/// </summary>
		/// <param name="path"></param>
	    public BaseAppSettings(string path)
	    {
	    	//Считываем файл настроек из бинарника
	    	ReadConfig(path);
	    }
	    
		/// <summary>
		/// Считывает значения из config-файла
		/// </summary>
		private void ReadConfig(string filePath){
			// The default path is the executing assembly's own file name with ".config" appended,
			// so the settings file sits beside the program.
			string filePath2 = new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath + ".config";
			
			if (filePath == null)
				//Файл из бинраника с приложением
				filePath =  filePath2;
			_filePath = filePath;
			this._list.Clear();			
			
			// A missing file leaves the list empty; every key then comes from the defaults passed
			// to the getters.
			if (File.Exists(filePath)) {
				XmlTextReader xmlIn = new XmlTextReader(filePath);
				// Setting XmlResolver to null stops the reader from resolving external entities or
				// a DTD while parsing.
				xmlIn.XmlResolver = null;
				try {
					while (xmlIn.Read()) {
						if (xmlIn.NodeType == XmlNodeType.Element) {
							if (xmlIn.Name == "add" && xmlIn.GetAttribute("key") != null) {
								// Only "add" elements with a key anywhere in the file are read; a
								// repeated key keeps the last value seen.
								this._list[xmlIn.GetAttribute("key")] = xmlIn.GetAttribute("value");
							}
						}
					}
	                xmlIn.Close();
                }
                catch {
                    // A file that fails to parse is closed and kept under the next free name_N,
                    // so the next Save writes a fresh file from the current list.
                    try
                    {
                        xmlIn.Close();
                        myFile.Move(filePath, filePath, true);
                    }
                    catch
                    { }
                }
		    }
		}
		
		/// <summary>
		/// (!!!)  Изменить/добавить параметр для хранения - только здесь (addItem)
		/// </summary>
		/// <param name="key"></param>
		/// <param name="value"></param>
		public void ChangeKey(string key, object value){
			this._list[key] = value;
		}
		
		/// <summary>
		/// Удалить настроечный параметр
		/// </summary>
		/// <param name="key"></param>
		public void RemoveKey(string key){
			this._list.Remove(key);
		}
		
		/// <summary>
		/// Проверить наличие данного параметра
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public bool ContainsKey(string key){
			return this._list.ContainsKey(key);
		}
		
		/// <summary>
		/// Получить параметр (также есть версии с типизацией. defValue - Важно отметить!!
		///   defValue - в файле настроек НЕТ - Добавится !С Тем Же именем и значением
		/// </summary>
		/// <param name="key"></param>
		/// <param name="defValue"></param>
		/// <returns>Value; String</returns>

		public string GetKeyDefault(string key, string defValue){
			// A Hashtable returns null for a missing key, which is how an absent setting is
			// detected here.
			object result = this._list[key];
			if (result == null)
			{
				//Добавляем Ключ, Значение
				this.ChangeKey(key, defValue);
				return defValue;
			}
			else
				return result.ToString();
		}
		public bool GetKeyDefault(string key, bool defValue){
			bool result = false;
			try{
				string sDef;
				if (defValue) sDef = "True"; else sDef = "False";
				// The comparison ignores case, so "TRUE" and "true" both read as true; any other
				// text reads as false.
				result = (GetKeyDefault(key, sDef).ToLower() == "true");
			}
			catch{
				this.ChangeKey(key, defValue);
				result = defValue;
			}
			return result;
		}
		public DateTime GetKeyDefault(string key, DateTime defValue){
			DateTime result = DateTime.MinValue;
			try{
				// An empty or unparsable value throws; the catch stores the default and returns
				// it.
				result = DateTime.Parse(GetKey(key));
			}
			catch{
				this.ChangeKey(key, defValue);
				result = defValue;
			}
			return result;
		}
		
		public string GetKey(string key){
			return GetKeyDefault(key,string.Empty);
		}
		public int GetKeyInt(string key){
			int iResult = 0;
			try{
				// A value that does not parse as an integer returns 0 and is left unchanged in the
				// list.
				iResult = Convert.ToInt32(GetKeyDefault(key,"0")); //Именно обязательно Convert.
			}
			catch{
			}
			return iResult;
		}
        public Int64 GetKeyInt64(string key)
        {
            Int64 iResult = 0;
            try
            {
                iResult = Convert.ToInt64(GetKeyDefault(key, "0")); //Именно обязательно Convert.
            }
            catch
            {
            }
            return iResult;
        }
        public DateTime GetKeyDateTime(string key)
        {
            DateTime dtResult = DateTime.MinValue;
            try
            {
                // The stored text must match "yyMMdd_HHmmss" exactly; otherwise DateTime.MinValue
                // is returned.
                dtResult = DateTime.ParseExact(GetKey(key), "yyMMdd_HHmmss", null);
            }
            catch
            {
            }
            return dtResult;
        }
		public int GetKeyDefault(string key, int defValue){
			int iResult = defValue;
			try{
				// On a parse failure this returns defValue.
				iResult = Convert.ToInt32(GetKeyDefault(key, defValue.ToString()));
			}
			catch{
			}
			return iResult;
		}
		public double GetKeyDefault(string key, double defValue){
			double dResult = defValue;
			try{
				// The default is written with the current culture's ToString, so the decimal
				// separator depends on the machine's locale.
				dResult = Convert.ToDouble(GetKeyDefault(key, defValue.ToString()));
			}
			catch{
			}
			return dResult;
		}
		
		private void WriteConfig(string filePath){
			// File.CreateText overwrites the whole file; every key in the list is written, and
			// nothing else from the old file is kept.
			using (StreamWriter sw = File.CreateText(filePath)){
				sw.WriteLine("<configuration>");
				sw.WriteLine("\t<appSettings>");
				System.Collections.IDictionaryEnumerator enumkeys = (this._list.GetEnumerator());
                while (enumkeys.MoveNext()){
					// Keys and values are XML-escaped so that quotes, ampersands and angle
					// brackets survive the read in ReadConfig.
					sw.WriteLine("\t\t<add key=\"{0}\" value=\"{1}\" />", SecurityElement.Escape(enumkeys.Key.ToString()), SecurityElement.Escape(Convert.ToString(enumkeys.Value)));
				}
				sw.WriteLine("\t</appSettings>");
				sw.WriteLine("</configuration>");
				sw.Close();
			}
		}
		
		/// <summary>
		/// Запись в config-file Настроек
		/// </summary>
		public void Save(){
			WriteConfig(_filePath);
		}
		
		/// <summary>
		/// Индексированное свойство
		/// </summary>
		/// <param name="propertyName"></param>
		/// <returns></returns>
		public string this[string propertyName]{
			// Reading a missing key through the indexer adds it with an empty value.
			get { return GetKeyDefault(propertyName, string.Empty);}
			set {ChangeKey(propertyName, value);}
		}
		
		#region BASE64
		public string ToBase64(string value) {
            byte[] inputBytes = (new UTF8Encoding()).GetBytes(value);
            return Convert.ToBase64String(inputBytes);
        }
        public string FromBase64(string base64) {
            string retVal = string.Empty;
            // An empty string or invalid Base64 input yields an empty string instead of an
            // exception.
            if (base64.Length > 0) {
                try {
                    byte[] outputBytes = Convert.FromBase64String(base64);
                    retVal = System.Text.Encoding.UTF8.GetString(outputBytes, 0, outputBytes.Length);
                }
                catch { }
            }
            return retVal;
        }
		#endregion
		
		#endregion
	}
	
}

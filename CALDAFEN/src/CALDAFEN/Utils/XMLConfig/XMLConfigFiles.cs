using System.Text;
using PrivoNor;

#pragma warning disable 1591, 1587

namespace CALDAFEN.Utils.XMLConfig
{
    #region ASConfigFiles
    /// <summary>
    /// Class to work with XML files.
    /// </summary>
    public class XMLConfigFiles
    {
        #region Atributtes
        private System.Xml.XmlTextReader textReader;
        private System.Xml.XmlTextWriter textWriter;
        private string Path = "";
        #endregion

        #region Public Methods
        /// <summary>
        /// Cria a Classe de manipulaçao de arquivos XML.
        /// </summary>
        public XMLConfigFiles()
        {
        }
        /// <summary>
        /// Metodo para abrir arquivos XML
        /// </summary>
        /// <param name="path">Caminho do arquivo XML</param>
        /// <returns>True - Sucesso | False - Erro</returns>
        public bool ReadFile(string path)
        {
            // Any failure to open or read yields false instead of an exception. The reader is closed
            // once the file is checked, so the file can be written again.
            try
            {
                this.textReader = new System.Xml.XmlTextReader(path);
                // With a null resolver, external DTDs and entities are not fetched while parsing.
                this.textReader.XmlResolver = null;
                this.Path = path;
                // Read returns false on an empty document, so a file with no nodes counts as a
                // failure.
                return this.textReader.Read();
            }
            catch
            {
                return false;
            }
            finally
            {
                if (this.textReader != null)
                    this.textReader.Close();
            }
        }
        /// <summary>
        /// Metodo para pegar valor de determinado campo
        /// </summary>
        /// <param name="fieldName">Nome do campo no XML que deseja ler o valor</param>
        /// <returns>Retorna o valor do campo no arquivo XML caso encontre,caso contrario retorna "null".</returns>
        public string GetFieldValue(string fieldName)
        {
            try
            {
                // Each lookup reopens the file and scans from the start, so fields may be read in
                // any order. If ReadFile never succeeded, textReader is null, the catch swallows
                // the error and null is returned.
                this.textReader.Close();
                this.textReader = new System.Xml.XmlTextReader(this.Path);
                this.textReader.XmlResolver = null;
                while (textReader.Read())
                {
                    // Matches the first node of that name of any kind, so a field that appears
                    // twice always yields its first value.
                    if (textReader.Name == fieldName)
                    {
                        return textReader.ReadString();
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Closed on every path, so the file can be written again.
                if (this.textReader != null)
                    this.textReader.Close();
            }
            // Null means the field was not found or the file could not be read; callers must tell
            // this apart from an empty value.
            return null;
        }
        /// <summary>
        /// Metodo para gravar o valor de um campo ja existente no XML.
        /// </summary>
        /// <param name="fieldName">Nome do campo que deseja gravar o valor.</param>
        /// <param name="value">Valor a ser gravado no campo.</param>
        /// <returns>True - Sucesso | False - Erro</returns>
        public bool SetFieldValue(string fieldName, string value)
        {
            // Only valid between CreateFile and WriteFile; it appends a new element and never
            // looks for an existing one.
            textWriter.WriteStartElement(fieldName, "");
            textWriter.WriteString(value);
            textWriter.WriteEndElement();
            return true;
        }
        /// <summary>
        /// Cria o arquivo XML
        /// </summary>
        /// <param name="path">Caminho onde o XML será criado.</param>
        /// <param name="title">Titulo principal do XML.</param>
        /// <returns>True - Sucesso | False - Erro</returns>
        public bool CreateFile(string path, string title)
        {
            // Overwrites any file at the path. The root element stays open until WriteFile closes
            // it.
            this.textWriter = new System.Xml.XmlTextWriter(path, System.Text.Encoding.UTF8);
            this.textWriter.WriteStartDocument();
            //Cria um comentario!
            this.textWriter.WriteComment(title);

            //Cria um Elemento
            this.textWriter.WriteStartElement(title);

            return true;
        }
        /// <summary>
        /// Necessario para gravar as informaçoes no disco.
        /// </summary>
        /// <returns>True - Sucesso | False - Erro</returns>
        public bool WriteFile()
        {
            //Cria um Elemento
            this.textWriter.WriteEndElement();
            // Nothing reaches disk in a complete state until this closes the root element and the
            // writer.
            this.textWriter.Close();

            return true;
        }

        #endregion
    }

    #endregion
}

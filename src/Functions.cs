/*
 * Gathers static helpers for a WinForms app. They read the MAC address of the first IP-enabled
 * network adapter, sort a DataTable into a new table, parse decimals leniently, count CRLF lines
 * in a file, strip Portuguese accents and read assembly attributes. geraSenha and convertSenha
 * pass text through three lookup tables, convertSenha using them in reverse order, and senhaValida
 * compares a decoded key with the MAC address. addLicenca ties these together: it decodes the
 * stored license count from Settings, asks for a key, validates it, then enlarges and saves the
 * per-license nome, cnpj, uf and cod_mun lists.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Management;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using UniaoSped.Properties;

namespace UniaoSped
{
    public class Functions
    {
        /// <summary>
        /// Queries WMI and keeps the MacAddress of the first adapter whose IPEnabled is true, then
        /// strips the colons, so "00:1A:2B:3C:4D:5E" becomes "001A2B3C4D5E". If no adapter
        /// qualifies the result is an empty string. Any WMI failure shows the message to the user
        /// and returns "0".
        /// </summary>
        public static string GetMACAddress()
        {
            string str2;
            try
            {
                ManagementClass managementClass = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection instances = managementClass.GetInstances();

                string className = string.Empty;
                foreach (ManagementObject mObject in instances)
                {
                    if (className == string.Empty)
                    {
                        if ((bool)mObject["IPEnabled"])
                        {
                            className = mObject["MacAddress"].ToString();
                        }
                    }
                    // Every instance is disposed, including those after the match, which is why
                    // the loop keeps walking instead of breaking.
                    mObject.Dispose();
                }
                className = className.Replace(":", "");
                str2 = className;
            }
            catch (Exception exception)
            {
                MessageBox.Show("Erro ocorrido: " + exception.Message);
                str2 = "0";
            }
            return str2;
        }

        /// <summary>
        /// Returns false, so senhaValida always performs the real MAC comparison.
        /// </summary>
        public static bool emDebug()
        {
            bool flag = false;
            return flag;
        }

        /// <summary>
        /// A null table gives null, and a null or empty sort expression returns the same instance
        /// untouched. Otherwise the sort (e.g. "nome ASC, uf DESC") is set on the input's
        /// DefaultView, where it stays, and a new table is built in view order. A bad expression,
        /// such as an unknown column, is rethrown as ApplicationException carrying only the
        /// message.
        /// </summary>
        public static DataTable SortDataTable(DataTable oDtt, string Sort)
        {
            if (oDtt == null)
            {
                return null;
            }
            if (string.IsNullOrEmpty(Sort))
            {
                return oDtt;
            }
            try
            {
                oDtt.DefaultView.Sort = Sort;
                return ConvertDataViewToDataTable(oDtt.DefaultView);
            }
            catch (Exception exception)
            {
                throw new ApplicationException(exception.Message);
            }
        }

        private static DataTable ConvertDataViewToDataTable(DataView obDataView)
        {
            // Clone copies the schema but no rows. Column names are captured once and reused for
            // every row copy.
            DataTable table = obDataView.Table.Clone();
            int indice = 0;
            string[] nomesColunas = new string[table.Columns.Count];
            foreach (DataColumn column in table.Columns)
            {
                nomesColunas[indice++] = column.ColumnName;
            }
            // Enumerating the view yields rows in its sorted and filtered order, so the new
            // table's row order matches the view.
            IEnumerator enumerator = obDataView.GetEnumerator();
            while (enumerator.MoveNext())
            {
                DataRowView current = (DataRowView)enumerator.Current;
                DataRow row = table.NewRow();
                foreach (string nomeColuna in nomesColunas)
                {
                    row[nomeColuna] = current[nomeColuna];
                }
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>
        /// Convert.ToDecimal parses with the current culture. Bad format or overflow returns 0, and
        /// a null string also gives 0.
        /// </summary>
        public static decimal getValueDecimal(string value)
        {
            try
            {
                return Convert.ToDecimal(value);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Accents are stripped first, then two passes run. Each character found in the first table
        /// is replaced by the character at the same index in the second. The second pass maps from
        /// the second table to the third the same way. Characters absent from a table pass through
        /// unchanged and lookups are case-sensitive. Null or empty input makes tirarAcento throw or
        /// return null, which is caught here and yields "".
        /// </summary>
        public static string geraSenha(string pTexto)
        {
            try
            {
                string str = tirarAcento(pTexto);
                string str2 = "";
                for (int i = 0; i < str.Length; i++)
                {
                    int index = "1AB2CD3EF4GH5IJ6KL7MN8OP9QRSTUVWXYZ0|".IndexOf(str[i]);
                    if (index != -1)
                    {
                        str2 = str2 + "0ZYXWVUTSRQPO9NM8LK7J6IH5GF4E3DC2BA1;"[index].ToString();
                    }
                    else
                    {
                        str2 = str2 + str[i].ToString();
                    }
                }
                string str3 = "";
                for (int j = 0; j < str2.Length; j++)
                {
                    int num4 = "0ZYXWVUTSRQPO9NM8LK7J6IH5GF4E3DC2BA1;".IndexOf(str2[j]);
                    if (num4 != -1)
                    {
                        // Recomputes the index already held in num4, so both give the same
                        // position.
                        str3 = str3 + "MZ*AY!BX&CW@DV¨EU#FT%GS$HR?IQ[JP}KOLN"["0ZYXWVUTSRQPO9NM8LK7J6IH5GF4E3DC2BA1;".IndexOf(str2[j])].ToString();
                    }
                    else
                    {
                        str3 = str3 + str2[j].ToString();
                    }
                }
                return str3;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Runs the geraSenha passes backwards: third table to second, then second to first,
        /// copying unmatched characters as they are. Accents removed by geraSenha are not restored.
        /// An empty input returns "", and an exception such as null input also gives "".
        /// </summary>
        public static string convertSenha(string pSenha)
        {
            string str;
            try
            {
                string str2 = pSenha;
                string str3 = "";
                string str4 = "";
                for (int i = 0; i < str2.Length; i++)
                {
                    int index = "MZ*AY!BX&CW@DV¨EU#FT%GS$HR?IQ[JP}KOLN".IndexOf(str2[i]);
                    if (index != -1)
                    {
                        str4 = str4 + "0ZYXWVUTSRQPO9NM8LK7J6IH5GF4E3DC2BA1;"["MZ*AY!BX&CW@DV¨EU#FT%GS$HR?IQ[JP}KOLN".IndexOf(str2[i])];
                    }
                    else
                    {
                        str4 = str4 + str2[i].ToString();
                    }
                }
                str2 = str4;
                for (int j = 0; j < str2.Length; j++)
                {
                    int num4 = "0ZYXWVUTSRQPO9NM8LK7J6IH5GF4E3DC2BA1;".IndexOf(str2[j]);
                    if (num4 != -1)
                    {
                        str3 = str3 + "1AB2CD3EF4GH5IJ6KL7MN8OP9QRSTUVWXYZ0|"[num4].ToString();
                    }
                    else
                    {
                        str3 = str3 + str2[j].ToString();
                    }
                }
                str = str3;
            }
            catch
            {
                str = "";
            }
            return str;
        }

        /// <summary>
        /// Reads the whole file as ISO-8859-1 and counts "\r\n" pairs plus one. "a\r\nb\r\n" has 2
        /// matches, so it gives 3. A file with no CRLF counts as 1, and bare "\n" breaks are not
        /// counted. A missing file throws from the StreamReader constructor before the try.
        /// </summary>
        public static int totalLinhasArq(string salvoEm)
        {
            Regex regex = new Regex("\r\n");
            StreamReader reader = new StreamReader(salvoEm, System.Text.Encoding.GetEncoding("ISO-8859-1"));
            int totalLinhas;
            try
            {
                string input = reader.ReadToEnd();
                totalLinhas = regex.Matches(input).Count + 1;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Dispose();
                    reader.Close();
                }
            }
            return totalLinhas;
        }

        /// <summary>
        /// The key is valid when convertSenha turns it into exactly the string GetMACAddress
        /// returns. GetMACAddress shows its own message box on WMI failure and returns "0".
        /// </summary>
        public static bool senhaValida(string pSenha)
        {
            try
            {
                if (emDebug())
                {
                    return true;
                }
                return convertSenha(pSenha) == GetMACAddress();
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Linear search that stops at the first match. A null Lista throws.
        /// </summary>
        public static bool colEstaNoArray(int col, int[] Lista)
        {
            bool encontrado = false;
            foreach (int item in Lista)
            {
                if (col == item)
                {
                    encontrado = true;
                    break;
                }
            }
            return encontrado;
        }

        /// <summary>
        /// Replaces each character found in the accented list with the character at the same index
        /// in the plain list, so both lists must stay aligned (23 lowercase plus 23 uppercase
        /// each). An empty input returns null rather than "", because nothing is appended to the
        /// null start value. A null input throws.
        /// </summary>
        public static string tirarAcento(string palavra) //Recebe como parametro uma string com ou sem acentos
        {
            string outputsemacento = null;
            string textoComAcento = "áàãâäéèêëíìîïóòõôöúùûüçÁÀÃÂÄÉÈÊËÍÌÎÏÓÒÕÖÔÚÙÛÜÇ";
            string textoSemAcento = "aaaaaeeeeiiiiooooouuuucAAAAAEEEEIIIIOOOOOUUUUC";

            for (int i = 0; i < palavra.Length; i++)
            {
                if (textoComAcento.IndexOf(Convert.ToChar(palavra.Substring(i, 1))) >= 0)
                {
                    int substituir = textoComAcento.IndexOf(Convert.ToChar(palavra.Substring(i, 1)));
                    outputsemacento += textoSemAcento.Substring(substituir, 1);
                }
                else
                {
                    outputsemacento += palavra.Substring(i, 1);
                }
            }

            return outputsemacento;
        }
        /// <summary>
        /// Returns the new window title after a successful license increase, otherwise "". When no
        /// licenses are active the confirmation prompt is skipped.
        /// </summary>
        public static string addLicenca()
        {
            string titulo = "";
            // Sits outside any try, so a stored value that does not decode to an integer throws to
            // the caller.
            int licencasAtivas = Convert.ToInt32(convertSenha(Settings.Default.licencas));
            if (licencasAtivas == 0 || MessageBox.Show("Sistema com " + licencasAtivas.ToString() + " licença, adicionar mais licenças?", "Licença", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                InputBox inputBox = null;
                string pSenha = "";
                int numLicencas = 0;

                try
                {
                    inputBox = new InputBox("INFORME: ", 0, true);
                    pSenha = inputBox.Show();
                    // The decoded key holds text, then "|", then the new total. If it decodes to
                    // "ABC|5", 5 licenses are requested. Without "|", the next line's Substring(0,
                    // -1) throws and pSenha is blanked.
                    numLicencas = Convert.ToInt32(convertSenha(pSenha).Substring(convertSenha(pSenha).IndexOf("|") + 1));
                    // The text before "|" is re-encoded so that senhaValida's convertSenha can
                    // decode it back for the MAC comparison.
                    pSenha = geraSenha(convertSenha(pSenha).Substring(0, convertSenha(pSenha).IndexOf("|")));
                }
                catch
                {
                    pSenha = "";
                }
                if (senhaValida(pSenha))
                {
                    if (numLicencas > licencasAtivas)
                    {
                        // Works out to numLicencas, so the lists are sized for the full new total.
                        int tamanhoArrayNovo = numLicencas - licencasAtivas + licencasAtivas;

                        ArrayList arrayNovo_nome = new ArrayList(tamanhoArrayNovo);
                        ArrayList arrayNovo_cnpj = new ArrayList(tamanhoArrayNovo);
                        ArrayList arrayNovo_uf = new ArrayList(tamanhoArrayNovo);
                        ArrayList arrayNovo_cod_mun = new ArrayList(tamanhoArrayNovo);

                        for (int i = 0; i < tamanhoArrayNovo; i++)
                        {
                            // With 2 active and 5 requested, indices 0 and 1 copy existing entries
                            // and indices 2–4 get blanks. This expects the stored lists to hold at
                            // least licencasAtivas items.
                            if (licencasAtivas == 0 || i + 1 > licencasAtivas)
                            {
                                arrayNovo_nome.Add("");
                                arrayNovo_cnpj.Add("");
                                arrayNovo_uf.Add("");
                                arrayNovo_cod_mun.Add("");
                            }
                            else
                            {
                                arrayNovo_nome.Add(Settings.Default.nome[i].ToString());
                                arrayNovo_cnpj.Add(Settings.Default.cnpj[i].ToString());
                                arrayNovo_uf.Add(Settings.Default.uf[i].ToString());
                                arrayNovo_cod_mun.Add(Settings.Default.cod_mun[i].ToString());
                            }
                        }
                        // The count is stored encoded, matching the convertSenha decode at the top
                        // of this method.
                        Settings.Default["licencas"] = geraSenha(tamanhoArrayNovo.ToString());
                        Settings.Default["chave"] = pSenha;
                        Settings.Default["nome"] = arrayNovo_nome;
                        Settings.Default["cnpj"] = arrayNovo_cnpj;
                        Settings.Default["uf"] = arrayNovo_uf;
                        Settings.Default["cod_mun"] = arrayNovo_cod_mun;
                        Settings.Default.Save();
                        titulo = string.Format("{0}", AssemblyTitle) + " - Licenças: " + convertSenha(Settings.Default.licencas);
                        MessageBox.Show("Sistema com " + tamanhoArrayNovo.ToString() + " licença.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        
                    }
                    else
                    {
                        MessageBox.Show("Número de licenças inválido.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // The error appears only when the dialog returned OK, so cancelling stays
                    // silent.
                    if (inputBox.DialogResult == DialogResult.OK)
                    {
                        MessageBox.Show("Senha de acesso inválida.", "Senha de acesso inválida", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            return titulo;
        }

        /// <summary>
        /// Uses a non-empty AssemblyTitle attribute when present. Otherwise it falls back to the
        /// assembly file name without its extension.
        /// </summary>
        public static string AssemblyTitle
        {
            get
            {
                object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (customAttributes.Length > 0)
                {
                    AssemblyTitleAttribute attribute = (AssemblyTitleAttribute)customAttributes[0];
                    if (attribute.Title != "")
                    {
                        return attribute.Title;
                    }
                }
                return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        public static string AssemblyVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        public static string AssemblyDescription
        {
            get
            {
                object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                if (customAttributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyDescriptionAttribute)customAttributes[0]).Description;
            }
        }

        public static string AssemblyProduct
        {
            get
            {
                object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (customAttributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyProductAttribute)customAttributes[0]).Product;
            }
        }

        public static string AssemblyCopyright
        {
            get
            {
                object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (customAttributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCopyrightAttribute)customAttributes[0]).Copyright;
            }
        }

        public static string AssemblyCompany
        {
            get
            {
                object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                if (customAttributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCompanyAttribute)customAttributes[0]).Company;
            }
        }
    }
}

using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace UniaoSped.Tests
{
    public class FunctionsTests
    {
        [Fact]
        public void MachineId_IsTheAddressOfAnUpAdapterWithoutColons()
        {
            string[] upAdapters = Directory.GetDirectories("/sys/class/net")
                .Where(d => Path.GetFileName(d) != "lo" && File.ReadAllText(d + "/operstate").Trim() == "up")
                .Select(d => File.ReadAllText(d + "/address").Trim().Replace(":", "").ToUpperInvariant())
                .ToArray();
            using (Dialogs dialogs = new Dialogs())
            {
                Assert.Contains(Functions.GetMACAddress(), upAdapters);
                Assert.Empty(dialogs.Captions);
            }
        }

        [Fact]
        public void KeyCodec_DecodesWhatItEncodes_AndRefusesAKeyForAnotherMachine()
        {
            Assert.Equal("A", Functions.geraSenha("2"));
            Assert.Equal("AB12|3", Functions.convertSenha(Functions.geraSenha("ÁB12|3")));
            Assert.False(Functions.senhaValida(Functions.geraSenha("CHAVE")));
        }

        [Fact]
        public void SortDataTable_NullEmptySortValidAndBadExpression()
        {
            DataTable table = new DataTable();
            table.Columns.Add("n", typeof(int));
            table.Rows.Add(2);
            table.Rows.Add(1);

            Assert.Null(Functions.SortDataTable(null, "n"));
            Assert.Same(table, Functions.SortDataTable(table, ""));
            DataTable sorted = Functions.SortDataTable(table, "n ASC");
            Assert.NotSame(table, sorted);
            Assert.Equal(new[] { 1, 2 }, sorted.Rows.Cast<DataRow>().Select(r => (int)r["n"]));
            Assert.Throws<ApplicationException>(() => Functions.SortDataTable(table, "nenhuma"));
        }

        [Fact]
        public void TotalLinhasArq_CountsCrLfBreaksPlusOne()
        {
            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, "ação\r\nb\nc\r\n", Encoding.GetEncoding("ISO-8859-1"));
                Assert.Equal(3, Functions.totalLinhasArq(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void GetValueDecimal_GivesZeroForNoNumber()
        {
            Assert.Equal(125m, Functions.getValueDecimal("125"));
            Assert.Equal(0m, Functions.getValueDecimal("abc"));
        }

        [Fact]
        public void TirarAcento_DropsAccents()
        {
            Assert.Equal("Acao Ee", Functions.tirarAcento("Ação Éé"));
        }

        [Fact]
        public void ColEstaNoArray_FindsTheColumn()
        {
            Assert.True(Functions.colEstaNoArray(3, new[] { 1, 3 }));
            Assert.False(Functions.colEstaNoArray(2, new[] { 1, 3 }));
        }

        [Fact]
        public void AssemblyFacts_ReadTheProgramsAttributes()
        {
            Assert.Equal("UniaoSped", Functions.AssemblyTitle);
            Assert.Equal("1.0.0.0", Functions.AssemblyVersion);
            Assert.Equal("UniaoSped", Functions.AssemblyProduct);
            Assert.Equal("UniaoSped", Functions.AssemblyCompany);
            Assert.Equal("", Functions.AssemblyDescription);
            Assert.Equal("", Functions.AssemblyCopyright);
        }
    }
}

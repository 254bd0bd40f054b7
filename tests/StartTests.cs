/*
 * Checks the main window as it first opens: the demo title, the first naming choice selected, the
 * grid's first column header and the start button's caption.
 */
using System.Windows.Forms;
using Xunit;

namespace Mbox2Pst.Tests
{
    public class StartTests
    {
        [Fact]
        public void WindowOpensAsTheDemoWithTheFirstNamingChoice()
        {
            using (FormDriver driver = new FormDriver())
            {
                // The product title followed by the demo suffix.
                Assert.Equal("Mbox PDF Dönüştürme Sihirbazı - DEMO (Lisanssız)", driver.Form.Text);
                Assert.Equal(0, driver.Get<ComboBox>("comboBox1").SelectedIndex);
                Assert.Equal("Bulunan Dizindeki dosyalar", driver.Get<DataGridView>("dataGridView1").Columns[0].HeaderText);
                Assert.Equal("Başlat", driver.Get<Button>("button2").Text);
            }
        }
    }
}

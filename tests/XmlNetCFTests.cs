/*
 * These tests cover Form1's XML pages. tabPage2 shows the order text on load and writes Orders.xml
 * next to the test binaries, and tabPage1 reads Catalog.xml from the same folder into lstProducts.
 * The broken-catalog theory overwrites the shared Catalog.xml and restores its old text in
 * finally, so the other tests still see the real catalog.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using XmlNetCF;
using Xunit;

public class XmlNetCFTests
{
	static readonly string Catalog = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Catalog.xml");

	[Fact]
	public void LoadShowsTheOrderText()
	{
		using (var form = Ui.Open<Form1>("tabPage2"))
			Assert.StartsWith("<?xml version='1.0' encoding='utf-8' ?> <Order CustomerNo='2004011001'", Ui.Get<TextBox>(form, "txtXML").Text);
	}

	[Fact]
	public void ReaderListsEachProductOfTheCatalog()
	{
		using (var form = Ui.Open<Form1>("tabPage1"))
		{
			// A successful read shows no message box.
			Assert.Empty(Ui.Modal(() => Ui.Click(form, "btnReader")));
			// Each item holds three subitems, joined here with "|" to compare whole rows.
			Assert.Equal(new[] { "1001|코카콜라|700", "1002|사이다|650", "2001|잭 다니엘|35000" },
				Ui.Get<ListView>(form, "lstProducts").Items.Cast<ListViewItem>()
					.Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));
		}
	}

	[Theory]
	[InlineData("<catalog><product productid='1'><name>x</price></catalog>")]
	[InlineData("not xml")]
	public void ReaderShowsTheParserErrorOfABrokenCatalog(string broken)
	{
		string catalog = File.ReadAllText(Catalog);
		// The catalog is replaced before the form opens and reads it.
		File.WriteAllText(Catalog, broken);
		try
		{
			using (var form = Ui.Open<Form1>("tabPage1"))
			{
				var messages = Ui.Modal(() => Ui.Click(form, "btnReader"));
				Assert.StartsWith(": 에러:", Assert.Single(messages));
			}
		}
		finally
		{
			File.WriteAllText(Catalog, catalog);
		}
	}

	[Fact]
	public void WriterWritesOrdersXml()
	{
		string orders = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Orders.xml");
		// File.Delete does not throw when the file is missing; deleting first means the later
		// reads see only the new file.
		File.Delete(orders);
		using (var form = Ui.Open<Form1>("tabPage2"))
			Assert.Equal(new[] { ": 파일 생성 성공" }, Ui.Modal(() => Ui.Click(form, "btnWriter")));

		// The written declaration uses double quotes, unlike the loaded text.
		Assert.StartsWith("<?xml version=\"1.0\" encoding=\"utf-8\"?>", File.ReadAllText(orders));
		var doc = new XmlDocument();
		doc.Load(orders);
		var ns = new XmlNamespaceManager(doc.NameTable);
		// XPath prefixes are local to this manager; only the namespace URIs must match the file.
		ns.AddNamespace("o", "www.orders.example/Order");
		ns.AddNamespace("OP", "www.orders.example/OrderProduct");
		Assert.Equal("2004011001", doc.SelectSingleNode("/o:Order/@CustomerNo", ns).Value);
		// Item's children are in the OrderProduct namespace, so the indexer takes both the local
		// name and the URI.
		Assert.Equal(new[] { "1001|코카콜라|1 CAN", "2001|잭 다니엘|1병" },
			doc.SelectNodes("/o:Order/o:Items/OP:Item", ns).Cast<XmlNode>()
				.Select(i => i["ProductID", "www.orders.example/OrderProduct"].InnerText + "|" + i["Name", "www.orders.example/OrderProduct"].InnerText + "|" + i["Quantity", "www.orders.example/OrderProduct"].InnerText));
	}
}

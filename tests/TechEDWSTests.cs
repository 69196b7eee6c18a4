/*
 * These tests call the running wsCustomers service over HTTP. DummyInit and SearchCustomers are
 * called through form-encoded POSTs that return bare XML, and SearchCustomers is called once more
 * inside a SOAP 1.1 envelope. Post parses the response body, and Search maps each string element
 * to its text, or to null when it carries xsi:nil="true".
 */
using System.Linq;
using System.Net;
using System.Xml.Linq;
using Xunit;

// Runs against the service that 003_TechEDWS/start.sh serves on loopback.
public class TechEDWSTests
{
	const string Service = "http://127.0.0.1:8003/wsCustomers.asmx";
	static readonly XNamespace Ns = "http://tempuri.org/";
	static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";

	static XElement Post(string path, string contentType, string body)
	{
		using (var web = new WebClient())
		{
			web.Headers[HttpRequestHeader.ContentType] = contentType;
			// An empty path posts to the service URL itself, which is a SOAP call and so needs the
			// SOAPAction header to name the operation; the form-encoded calls name it in the path
			// instead.
			if (path == "")
				web.Headers["SOAPAction"] = "\"http://tempuri.org/SearchCustomers\"";
			return XElement.Parse(web.UploadString(Service + path, body));
		}
	}

	static string[] Search(string form)
	{
		// Casting the attribute to bool? gives null when it is absent, so only nil="true" becomes
		// null.
		return Post("/SearchCustomers", "application/x-www-form-urlencoded", form).Elements(Ns + "string")
			.Select(s => (bool?)s.Attribute(Xsi + "nil") == true ? null : s.Value).ToArray();
	}

	[Fact]
	public void DummyInitReturnsZero()
	{
		Assert.Equal("0", Post("/DummyInit", "application/x-www-form-urlencoded", "").Value);
	}

	[Fact]
	public void SearchReturnsTheCustomersFieldsWithNullAsEmpty()
	{
		// The seventh field is empty in the result rather than nil.
		Assert.Equal(new[] { "ALFKI", "Alfreds Futterkiste", "Maria Anders", "Sales Representative", "Obere Str. 57", "Berlin", "", "12209", "Germany", "030-0074321", "030-0076545" },
			Search("strCustomerID=ALFKI"));
	}

	[Fact]
	public void SearchForAMissingOrNoCodeReturnsElevenNulls()
	{
		// new string[11] holds eleven nulls, compared element by element.
		Assert.Equal(new string[11], Search("strCustomerID=NOONE"));
		XElement envelope = Post("", "text/xml; charset=utf-8",
			"<soap:Envelope xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body><SearchCustomers xmlns='http://tempuri.org/' /></soap:Body></soap:Envelope>");
		// In SOAP form the array sits inside SearchCustomersResult within the body.
		var result = envelope.Descendants(Ns + "SearchCustomersResult").Single().Elements(Ns + "string").ToList();
		Assert.Equal(11, result.Count);
		Assert.All(result, s => Assert.Equal("true", (string)s.Attribute(Xsi + "nil")));
	}
}

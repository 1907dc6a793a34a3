using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Xml;

namespace RingManagerCore
{
  /// <summary>
  /// List containing all the operator for which APN setting are supported
  /// in the Ring Manager
  /// </summary>
  [XmlRoot(Namespace = "Operators", IsNullable = true)]
  public class GprsOperators
  {
    private static string strXmlFilename = "operators.xml";

    private GprsOperatorData[] operatorList;

    public GprsOperators()
    {
      operatorList = new GprsOperatorData[0];
    }

    /// <summary>
    /// Loads the operator list from operators.xml in the application's startup folder. A missing
    /// file or malformed XML throws, and the reader is then left open because Close is not in a
    /// finally block.
    /// </summary>
    public static GprsOperators ReadOperatorList()
    {
      XmlSerializer serializer = new XmlSerializer(typeof(GprsOperators));
      XmlTextReader xmlReader = new XmlTextReader(Application.StartupPath+"\\"+strXmlFilename);
      GprsOperators operators = (GprsOperators)serializer.Deserialize(xmlReader);
      xmlReader.Close();
      return operators;
    }

    public GprsOperatorData[] OperatorList
    {
      get{return operatorList;}
      set{operatorList=value;}
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();

      foreach (GprsOperatorData op in operatorList)
      {
        // One line per operator, fields joined by ", ", with each line ending in "\n".
        sb.Append(op.Country + ", " + op.NetworkOperator + ", " + op.APN + ", " + op.Username + ", " + op.Password + "\n");
      }
            
      return sb.ToString();
    }

    
    /// <summary>
    /// Gets a list with all the country present in the gprs operators list
    /// </summary>
    /// <returns>List of all the supported country</returns>
    public List<string> GetCountries()
    {
      List<string> countries = new List<string>();
      
      foreach (GprsOperatorData op in operatorList)
      {
        // Each country appears once. The check is case-sensitive, so "Italy" and "italy" would
        // both be listed.
        if(!countries.Contains(op.Country)) countries.Add(op.Country);
      }
      countries.Sort();
      return countries;
    }

    /// <summary>
    /// Gets list with all the network operators for a given country
    /// </summary>
    /// <param name="country">the desired country</param>
    /// <returns>List with all the operators names</returns>
    public List<string> GetNetworkOperatorsForCountry(string country)
    {
      List<string> operators = new List<string>();
      
      foreach (GprsOperatorData op in operatorList)
      {
        // The duplicate check runs before the country filter. An operator name already added for
        // the matching country is skipped even if it appears again.
        if (!operators.Contains(op.NetworkOperator))
        {
          // Countries are compared ignoring case. A null country in either the argument or the
          // entry throws NullReferenceException.
          if(op.Country.ToLower() == country.ToLower()) operators.Add(op.NetworkOperator);
        }
      }
      operators.Sort();
      return operators;
    }
    
    /// <summary>
    /// Gets the gprs operator data
    /// </summary>
    /// <param name="country">the country of the network operator</param>
    /// <param name="operatorName">the name of the network operator</param>
    /// <returns>the gprsOperatorData associated to the arguments passed. null if
    /// the combination country - operator name is not found in the list</returns>
    public GprsOperatorData GetOperator(string country, string operatorName)
    {
      foreach (GprsOperatorData op in operatorList)
      {
        // The first entry whose country and operator name both match, ignoring case, wins. Later
        // duplicates are never returned.
        if (op.Country.ToLower() == country.ToLower() && op.NetworkOperator.ToLower() == operatorName.ToLower())
          return op;
      }
      return null;
    }

  }

  /// <summary>
  /// Holds one operator's APN settings. Every field starts as an empty string, so the comparisons
  /// above do not hit null unless the XML sets one.
  /// </summary>
  public class GprsOperatorData
  {
    private string country;
    private string prefix;
    private string networkOperator;
    private string apn;
    private string username;
    private string password;

    public GprsOperatorData()
    {
      this.country = "";
      this.prefix = "";
      this.networkOperator = "";
      this.apn = "";
      this.username = "";
      this.password = "";
    }
    
    public string Country
    {
      get { return country; }
      set { country = value; }
    }

    public string Prefix
    {
      get { return prefix; }
      set { prefix = value; }
    }

    public string NetworkOperator
    {
      get { return networkOperator; }
      set { networkOperator = value; }
    }

    public string APN
    {
      get { return apn; }
      set { apn = value; }
    }

    public string Username
    {
      get { return username; }
      set { username = value; }
    }

    public string Password
    {
      get { return password; }
      set { password = value; }
    }
  }

}

/*
 * Sensor_Data is a dialog that edits one sensor's configuration: sensor kind, compartment, index
 * and, for SPD interfaces, type. It converts between those values and node paths such as
 * "FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,SENSOR(3)". A caller sets InterfaceNr and SensorNr,
 * then calls SetNodelist to choose the node list, title and sensor combo items. The Set methods
 * then load incoming node values into the controls and string fields, dropping nodes whose
 * interface or sensor number differs from the stored ones. OK_Click copies the controls back into
 * the fields, and GetSensorDataValue answers a node path with the matching stored string, or ""
 * when no getter claims the node.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using log4net;
using System.Diagnostics;

namespace EMIS4_Configurator.Sourcen.MessageBoxes
{
	public partial class Sensor_Data : Form
	{
		/// <summary>
		/// Writes a Debug entry for each OK click and each SetSpdSensorconfSensor call, and an
		/// Error entry for each node rejected for a wrong interface number, sensor number or value.
		/// </summary>
		private static readonly ILog log = LogManager.GetLogger(typeof(Sensor_Data));
		
		/// <summary>
		/// Both button handlers reach fEMIS4_Monitoring through this reference, so it must be
		/// non-null by the time either button is clicked.
		/// </summary>
		private MainForm m_formMain;
		
		/// <summary>
		/// Every getter and setter derives 1 or 2 from the interface digit in the node prefix and
		/// compares it with this field; the default 0 matches no node.
		/// </summary>
		private int		m_iInterfaceNr;		//beginning with  1
		/// <summary>
		/// Compared with the number in parentheses of each node, and shown in the window title
		/// built by SetNodelist.
		/// </summary>
		private int		m_iSensorNr;		//begingning with 1
		
		/// <summary>
		/// Holds the sensor combo position as text, for example "3"; it stays null until OK_Click
		/// or SetSpdSensorconfSensor writes it.
		/// </summary>
		private string	m_strSensor;		//0 - 6
		/// <summary>
		/// OK_Click copies compartmentTextBox.Text here without a range check, while
		/// SetSpdSensorsetupCompartment only accepts 0 to 24.
		/// </summary>
		private string	m_strCompartment;	//0 - 24
      	/// <summary>
      	/// Like m_strCompartment, this is copied unchecked by OK_Click but limited to 0 to 9 by
      	/// SetSpdSensorsetupIndex.
      	/// </summary>
      	private string	m_strIndex;			//0 - 9
      	/// <summary>
      	/// Written only from typeComboBox positions 0 to 3, by OK_Click or SetSpdSensorsetupType.
      	/// </summary>
      	private string	m_strType;			//0 - 4
    	
      	private MainForm.SensorType m_SensorType;  //Type Sensor Interface 1 od WetLeg Interface 1 od WetLeg Input 1
		
		/// <summary>
		/// InitializeComponent must run first so that the designer controls exist before
		/// SetNodelist or any setter touches them.
		/// </summary>
		public Sensor_Data(MainForm formMain)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			m_formMain = formMain;
		}

		/// <summary>
		/// SetNodelist takes its type as a parameter and neither reads nor writes this property.
		/// </summary>
		public MainForm.SensorType sensorType
		{
   			set
   			{
				m_SensorType = value;
   			}
    		get
    		{
    			return m_SensorType;
    		}
		}
		/// <summary>
		/// Set this to 1 or 2 before SetNodelist, which builds the title from it, and before any
		/// node getter or setter.
		/// </summary>
		public int InterfaceNr
		{
			set
			{
      			m_iInterfaceNr = value;
			}
			get
			{
				return m_iInterfaceNr;
			}
		}
		/// <summary>
		/// Set this before SetNodelist and the node methods; the setters only act on node numbers 1
		/// to 20, so a value outside that range makes every setter ignore its node.
		/// </summary>
		public int SensorNr
		{
			set
			{
      			m_iSensorNr = value;
			}
			get
			{
				return m_iSensorNr;
			}
		}
 		/// <summary>
 		/// The public read-only views Sensor, Compartment, Index and Type return what OK_Click or
 		/// the Set methods last stored.
 		/// </summary>
 		public string Sensor
 		{
			get
			{
    			return    m_strSensor; 
			}
		}
		public string Compartment
		{
			get
			{
 				return  m_strCompartment;
			}
		}
		public string Index
		{
			get
			{
      			return  m_strIndex;
			}
		}
	    public string Type
	    {
			get
			{
	      		return  m_strType;    
			}
		}
	    
// ******************************************************************************    
// * Config Sensor Intarface
// ******************************************************************************    
   		// "FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,SENSOR", 
   		// "FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,COMP",
   		// "FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,INDEX",
   		// "FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,TYPE"
		
   		public List<string> strSensorDataNodesList = new List<string>()
		{
			"FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,SENSOR", 
			"FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,COMP",
			"FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,INDEX",
			"FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,TYPE"
		};
   		
		/// <summary>
		/// These are the per-interface node prefixes, matching the lists SetNodelist builds; in
		/// this class SetNodelist replaces only strSensorDataNodesList.
		/// </summary>
		public List<string> strSensorDataNodesList1	= new List<string>()
		{
			"FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,SENSOR", 
			"FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,COMP",
			"FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,INDEX",
			"FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,TYPE"
		};
		
		public List<string> strSensorDataNodesList2	= new List<string>()
		{
			"FAS,MONITORING,SPDINTERF2,SENSORCONF,IN,SENSOR", 
			"FAS,MONITORING,SPDINTERF2,SENSORCONF,IN,COMP",
			"FAS,MONITORING,SPDINTERF2,SENSORCONF,IN,INDEX",
			"FAS,MONITORING,SPDINTERF2,SENSORCONF,IN,TYPE"
		};
		
		/// <summary>
		/// The wetleg lists have three entries, because no TYPE node exists for wetleg interfaces.
		/// </summary>
		public List<string> strWetlegDataNodesList1	= new List<string>()
		{
			"FAS,MONITORING,WETINTERF1,SENSORCONF,IN,SENSOR", 
			"FAS,MONITORING,WETINTERF1,SENSORCONF,IN,COMP",
			"FAS,MONITORING,WETINTERF1,SENSORCONF,IN,INDEX"
		};
		
		public List<string> strWetlegDataNodesList2	= new List<string>()
		{
			"FAS,MONITORING,WETINTERF2,SENSORCONF,IN,SENSOR", 
			"FAS,MONITORING,WETINTERF2,SENSORCONF,IN,COMP",
			"FAS,MONITORING,WETINTERF2,SENSORCONF,IN,INDEX"
		};
		
		/// <summary>
		/// WETIN lists use the same interface digits as the wetleg IN lists, with WETIN in place of
		/// IN in the path.
		/// </summary>
		public List<string> strWetlegInDataNodesList1	= new List<string>()
		{
			"FAS,MONITORING,WETINTERF1,SENSORCONF,WETIN,SENSOR", 
			"FAS,MONITORING,WETINTERF1,SENSORCONF,WETIN,COMP",
			"FAS,MONITORING,WETINTERF1,SENSORCONF,WETIN,INDEX"
		};
		
		public List<string> strWetlegInDataNodesList2	= new List<string>()
		{
			"FAS,MONITORING,WETINTERF2,SENSORCONF,WETIN,SENSOR", 
			"FAS,MONITORING,WETINTERF2,SENSORCONF,WETIN,COMP",
			"FAS,MONITORING,WETINTERF2,SENSORCONF,WETIN,INDEX"
		};
	    

		// *************************************************************************
		// ** Enable Elements
		// *************************************************************************
    	public void EnableFields()
    	{
        	// Turns the four inputs back on and leaves their contents as they are.
        	sensorComboBox.Enabled		= true;
        	compartmentTextBox.Enabled	= true;
        	indexTextBox.Enabled		= true;
     	 	typeComboBox.Enabled		= true;
    	}

		// *************************************************************************
		// ** Disable Elements
		// *************************************************************************
    	public void DisableFields()
    	{
        	// Disabling and clearing touch only the controls; the m_str fields keep their values,
        	// so the getters still return the last stored data.
        	sensorComboBox.Enabled		= false;
        	compartmentTextBox.Enabled	= false;
        	indexTextBox.Enabled		= false;
     	 	typeComboBox.Enabled		= false;
        	sensorComboBox.Text			= "";
        	compartmentTextBox.Text		= "";
        	indexTextBox.Text			= "";
     	 	typeComboBox.Text			= "";
     	 	typeComboBox.SelectedIndex	= -1;	// Mono: Text = "" keeps the index, the same value read again would not show
     	}
	  
		// *************************************************************************
		// ** Check Values CANCEL, OK
		// *************************************************************************
		private void Cancel_Click(object sender, System.EventArgs	e)
		{
			// The designer also gives this button DialogResult.Cancel; this handler additionally
			// calls EnableButton on the monitoring form and closes the dialog without copying any
			// control values into the fields.
			m_formMain.fEMIS4_Monitoring.EnableButton();			
			Close();
		}

		private void OK_Click(object sender, System.EventArgs  e)
		{
			log.Debug("EMIS4-Monitoring MessageBox - OK-Button clicked.");
			
			// This runs before any value is read, so it happens even if no combo item is selected.
			m_formMain.fEMIS4_Monitoring.ShowTransferMessage();
			
       		// The bound 0 to 6 covers the seven SPD items. With no selection (-1) the previous
       		// m_strSensor stays. Choosing "3 : Man lid" stores "3".
       		if (sensorComboBox.SelectedIndex >= 0  && sensorComboBox.SelectedIndex < 7 )
       		{
       			m_strSensor = sensorComboBox.SelectedIndex.ToString();
       		}
			// The text boxes are copied as typed, without the numeric ranges the setters enforce.
			m_strCompartment 	= compartmentTextBox.Text;

			m_strIndex			= indexTextBox.Text;

			// With no selection the previous m_strType is kept; the combo is still read when
			// SetNodelist has hidden it.
			if (typeComboBox.SelectedIndex >= 0  && typeComboBox.SelectedIndex < 4 )
			{
       			m_strType = typeComboBox.SelectedIndex.ToString();
			}

			// Setting DialogResult closes a form shown with ShowDialog and returns OK to the
			// caller, which can then read the stored strings.
			DialogResult = DialogResult.OK;
		}
		
		/* ##############################################################
		* # Set Nodelist
		* ##############################################################
		*/
		public void SetNodelist(MainForm.SensorType sensorType)
		{
			// Each case replaces strSensorDataNodesList, builds the title from m_iInterfaceNr and
			// m_iSensorNr, refills sensorComboBox and shows or hides the type controls. A type not
			// listed changes nothing.
			switch (sensorType)
			{
				case MainForm.SensorType.SPD1:
				{
	      			strSensorDataNodesList = new List<string>()
					{
						"FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,SENSOR", 
						"FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,COMP",
						"FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,INDEX",
						"FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,TYPE"
					};
					// With InterfaceNr 1 and SensorNr 3 the title reads "Parameter for Sensor
					// Interface 1 Sensor no. 3".
					this.Text	 = "Parameter for Sensor Interface " + m_iInterfaceNr.ToString() + " Sensor no. " + m_iSensorNr.ToString();
					typeComboBox.Visible = true;
					typeLabel.Visible    = true;
					
					// Clearing first keeps repeated calls from adding duplicates. Each item's
					// position equals its numeric code, which OK_Click and SetSpdSensorconfSensor
					// rely on.
					sensorComboBox.Items.Clear();
					sensorComboBox.Items.AddRange(new object[] {
                        "0 : Not used ",
                        "1 : Bottom valve ",
                        "2 : API",
                        "3 : Man lid",
                        "4 : Line valve  ",
                        "5 : Cabinet door",
                        "6 : Break"});
				    break;
				}
				case MainForm.SensorType.WET1:
				{
	      			// This list has no TYPE node, and GetSpdSensorsetupType and
	      			// SetSpdSensorsetupType accept only SPDINTERF prefixes.
	      			strSensorDataNodesList = new List<string>()
					{
						"FAS,MONITORING,WETINTERF1,SENSORCONF,IN,SENSOR", 
						"FAS,MONITORING,WETINTERF1,SENSORCONF,IN,COMP",
						"FAS,MONITORING,WETINTERF1,SENSORCONF,IN,INDEX"
					};
					this.Text	 = "Parameter for Wetleg Interface " + m_iInterfaceNr.ToString() + " Sensor no. " + m_iSensorNr.ToString();
					
					sensorComboBox.Items.Clear();
					// With only two items, the sensor code taken from this combo is 0 or 1.
					sensorComboBox.Items.AddRange(new object[] {
				      			         "0 : Not used ",
				      			         "1 : Main air pressure "});
					
					// Hiding the type controls leaves typeComboBox's selection and m_strType as
					// they were.
					typeComboBox.Visible = false;
					typeLabel.Visible    = false;
					
					break;
				}
				case MainForm.SensorType.WETIN1:
				{
	      			// WETIN nodes take the same three-step path through the getters and setters as
	      			// the wetleg IN nodes.
	      			strSensorDataNodesList = new List<string>()
					{
						"FAS,MONITORING,WETINTERF1,SENSORCONF,WETIN,SENSOR", 
						"FAS,MONITORING,WETINTERF1,SENSORCONF,WETIN,COMP",
						"FAS,MONITORING,WETINTERF1,SENSORCONF,WETIN,INDEX"
					};
					// The WETIN titles say "Wetleg no." where the other types say "Sensor no.".
					this.Text	 = "Parameter for Wetleg Interface " + m_iInterfaceNr.ToString() + " Wetleg no. " + m_iSensorNr.ToString();
					
					sensorComboBox.Items.Clear();
					sensorComboBox.Items.AddRange(new object[] {
				      			         "0 : Not used ",
				      			         "1 : used"});

					
					typeComboBox.Visible = false;
					typeLabel.Visible    = false;
					
					break;
				}
				case MainForm.SensorType.SPD2:
				{
	      			// Same as SPD1 with SPDINTERF2 prefixes, so the node methods expect
	      			// InterfaceNr 2.
	      			strSensorDataNodesList = new List<string>()
					{
						"FAS,MONITORING,SPDINTERF2,SENSORCONF,IN,SENSOR", 
						"FAS,MONITORING,SPDINTERF2,SENSORCONF,IN,COMP",
						"FAS,MONITORING,SPDINTERF2,SENSORCONF,IN,INDEX",
						"FAS,MONITORING,SPDINTERF2,SENSORCONF,IN,TYPE"
					};
					this.Text	 = "Parameter for Sensor Interface " + m_iInterfaceNr.ToString() + " Sensor no. " + m_iSensorNr.ToString();
					
					sensorComboBox.Items.Clear();
					sensorComboBox.Items.AddRange(new object[] {
			            			         "0 : Not used ",
			            			         "1 : Bottom valve ",
			            			         "2 : API",
			            			         "3 : Man lid",
			            			         "4 : Line valve  ",
			            			         "5 : Cabinet door",
			            			     	 "6 : Break"});
					
					typeComboBox.Visible = true;
					typeLabel.Visible    = true;
					
					break;
				}
				case MainForm.SensorType.WET2:
				{
	      			// Same as WET1 with WETINTERF2 prefixes.
	      			strSensorDataNodesList = new List<string>()
					{
						"FAS,MONITORING,WETINTERF2,SENSORCONF,IN,SENSOR", 
						"FAS,MONITORING,WETINTERF2,SENSORCONF,IN,COMP",
						"FAS,MONITORING,WETINTERF2,SENSORCONF,IN,INDEX"
					};
					this.Text	 = "Parameter for Wetleg Interface " + m_iInterfaceNr.ToString() + " Sensor no. " + m_iSensorNr.ToString();
					
					sensorComboBox.Items.Clear();
					sensorComboBox.Items.AddRange(new object[] {
				      			         "0 : Not used ",
				      			         "1 : Main air pressure "});
					
					typeComboBox.Visible = false;
					typeLabel.Visible    = false;
					
					break;
				}
				case MainForm.SensorType.WETIN2:
				{
	      			// Same as WETIN1 with WETINTERF2 prefixes.
	      			strSensorDataNodesList = new List<string>()
					{
						"FAS,MONITORING,WETINTERF2,SENSORCONF,WETIN,SENSOR", 
						"FAS,MONITORING,WETINTERF2,SENSORCONF,WETIN,COMP",
						"FAS,MONITORING,WETINTERF2,SENSORCONF,WETIN,INDEX"
					};
					this.Text	 = "Parameter for Wetleg Interface " + m_iInterfaceNr.ToString() + " Wetleg no. " + m_iSensorNr.ToString();
					
					sensorComboBox.Items.Clear();
					sensorComboBox.Items.AddRange(new object[] {
				      			         "0 : Not used ",
				      			         "1 : used"});

					
					typeComboBox.Visible = false;
					typeLabel.Visible    = false;
					
					break;
				}
			}
		}
		
// ******************************************************************************    
// * Sensor Data
// ******************************************************************************    

		private void Sensor_Data_Load(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Tries the sensor, compartment, index and type getters in turn; each returns "" for a
		/// node it does not own, so the first non-empty answer wins. For "...IN,COMP(2)" with
		/// interface 1 and sensor 2, the sensor getter returns "" and the compartment getter
		/// returns m_strCompartment. A field that was never set is null, and null is not "", so
		/// null is returned.
		/// </summary>
		public string GetSensorDataValue(string strNode)
		{
			string strTemp = GetSpdSensorsetupSensor(strNode);
			if (strTemp != "")
			{
				return(strTemp);
			}

			strTemp = GetSpdSensorsetupCompartment(strNode);
			if (strTemp != "")
			{
				return(strTemp);
			}

			strTemp = GetSpdSensorsetupIndex(strNode);
			if (strTemp != "")
			{
				return(strTemp);
			}

			strTemp = GetSpdSensorsetupType(strNode);
			if (strTemp != "")
			{
				return(strTemp);
			}

			return("");
		}

		public string GetSpdSensorsetupSensor(string strNode)
		{
			int iTemp;
			
			// The prefix sets the expected interface: SPDINTERF1, WETINTERF1 IN and WETINTERF1
			// WETIN give 1, and the matching ...2 prefixes give 2. StartsWith ignores the "(n)"
			// suffix.
			if ( strNode.StartsWith("FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,SENSOR") || strNode.StartsWith("FAS,MONITORING,WETINTERF1,SENSORCONF,IN,SENSOR") || strNode.StartsWith("FAS,MONITORING,WETINTERF1,SENSORCONF,WETIN,SENSOR"))
			{
				iTemp = 1;
			}
			else if( strNode.StartsWith("FAS,MONITORING,SPDINTERF2,SENSORCONF,IN,SENSOR") || strNode.StartsWith("FAS,MONITORING,WETINTERF2,SENSORCONF,IN,SENSOR") || strNode.StartsWith("FAS,MONITORING,WETINTERF2,SENSORCONF,WETIN,SENSOR"))
			{
				iTemp = 2;
			}
			else
			{
				return("");
			}
			
			if (m_iInterfaceNr != iTemp)
			{
				log.Error("GetSpdSensorsetupSensor - Interface Nr wrong  :  Node : " + strNode);
	      		return("");
			}

			// "FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,SENSOR(3)" splits into the path, "3" and an
			// empty tail, which is three parts, so strArray[1] holds the sensor number.
			string[] strArray = strNode.Split('(', ')');
			
			// More than three parts means extra parentheses; such a node returns "" without a log
			// entry.
			if (strArray.Length > 3)
			{
				return("");
			}
			
			// SensorNr
			if (!int.TryParse(strArray[1], out iTemp))
			{
	      		// A sensor number that is not an integer, such as "(a)", gives "" without a log
	      		// entry.
	      		return("");
			}
			
			// Unlike the setters, the getters do not check the 1 to 20 range; any number other
			// than m_iSensorNr is logged and rejected.
			if (m_iSensorNr != iTemp)
			{
				log.Error("GetSpdSensorsetupSensor - Sensor Nr wrong  :  Node : " + strNode);
	      		return("");
			}
			
     		 return(m_strSensor);
		}

		/// <summary>
		/// Runs the same checks as GetSpdSensorsetupSensor, using COMP prefixes, and returns
		/// m_strCompartment.
		/// </summary>
		public string GetSpdSensorsetupCompartment(string strNode)
		{
			int iTemp;
			
			if (strNode.StartsWith("FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,COMP") || strNode.StartsWith("FAS,MONITORING,WETINTERF1,SENSORCONF,IN,COMP") || strNode.StartsWith("FAS,MONITORING,WETINTERF1,SENSORCONF,WETIN,COMP"))
			{
				iTemp = 1;
			}
			else if(strNode.StartsWith("FAS,MONITORING,SPDINTERF2,SENSORCONF,IN,COMP") || strNode.StartsWith("FAS,MONITORING,WETINTERF2,SENSORCONF,IN,COMP") || strNode.StartsWith("FAS,MONITORING,WETINTERF2,SENSORCONF,WETIN,COMP"))
			{
				iTemp = 2;
			}
			else
			{
				return("");
			}
			
			if (m_iInterfaceNr != iTemp)
			{
				log.Error("GetSpdSensorsetupCompartment - Interface Nr wrong  :  Node : " + strNode);
	      		return("");
			}

			string[] strArray = strNode.Split('(', ')');
			
			if (strArray.Length > 3)
			{
				return("");
			}
			
			// SensorNr
			if (!int.TryParse(strArray[1], out iTemp))
			{
	      		return("");
			}
			
			if (m_iSensorNr != iTemp)
			{
				log.Error("GetSpdSensorsetupCompartment - Sensor Nr wrong  :  Node : " + strNode);
	      		return("");
			}

     		 return(m_strCompartment);
		}

		/// <summary>
		/// Runs the same checks with INDEX prefixes and returns m_strIndex.
		/// </summary>
		public string GetSpdSensorsetupIndex(string strNode)
		{
			int iTemp;
			
			if ( strNode.StartsWith("FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,INDEX") || strNode.StartsWith("FAS,MONITORING,WETINTERF1,SENSORCONF,IN,INDEX") || strNode.StartsWith("FAS,MONITORING,WETINTERF1,SENSORCONF,WETIN,INDEX"))
			{
				iTemp = 1;
			}
			else if(strNode.StartsWith("FAS,MONITORING,SPDINTERF2,SENSORCONF,IN,INDEX") || strNode.StartsWith("FAS,MONITORING,WETINTERF2,SENSORCONF,IN,INDEX") || strNode.StartsWith("FAS,MONITORING,WETINTERF2,SENSORCONF,WETIN,INDEX"))
			{
				iTemp = 2;
			}
			else
			{
				return("");
			}
			
			if (m_iInterfaceNr != iTemp)
			{
				log.Error("GetSpdSensorsetupIndex - Interface Nr wrong  :  Node : " + strNode);
	      		return("");
			}
			
			string[] strArray = strNode.Split('(', ')');
			
			if (strArray.Length > 3)
			{
				return("");
			}
			
			// SensorNr
			if (!int.TryParse(strArray[1], out iTemp))
			{
	      		return("");
			}
			
			if (m_iSensorNr != iTemp)
			{
				log.Error("GetSpdSensorsetupIndex - Sensor Nr wrong  :  Node : " + strNode);
	      		return("");
			}

     		 return(m_strIndex);
		}

		/// <summary>
		/// Only the SPD TYPE prefixes match, so every wetleg node returns "" here.
		/// </summary>
		public string GetSpdSensorsetupType(string strNode)
		{
			int iTemp;
			
			if (strNode.StartsWith("FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,TYPE"))
			{
				iTemp = 1;
			}
			else if (strNode.StartsWith("FAS,MONITORING,SPDINTERF2,SENSORCONF,IN,TYPE"))
			{
				iTemp = 2;
			}
			else
			{
				return("");
			}
			
			if (m_iInterfaceNr != iTemp)
			{
				log.Error("GetSpdSensorsetupType - Interface Nr wrong  :  Node : " + strNode);
	      		return("");
			}

			string[] strArray = strNode.Split('(', ')');
			
			if (strArray.Length > 3)
			{
				return("");
			}
			
			// SensorNr
			if (!int.TryParse(strArray[1], out iTemp))
			{
	      		return("");
			}
			
			if (m_iSensorNr != iTemp)
			{
				log.Error("GetSpdSensorsetupType - Sensor Nr wrong  :  Node : " + strNode);
	      		return("");
			}
			
	      return(m_strType);
		}

		public void SetSpdSensorconfSensor(string strNode,string strValue)
		{
			// Every call is logged before any check, including calls whose node belongs to another
			// getter.
			log.Debug("SetSpdSensorconfSensor - Node : " + strNode + " Data " + strValue);

//		  FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,SENSOR(1)
//		  FAS,MONITORING,SPDINTERF2,SENSORCONF,IN,SENSOR(1)

			int iTemp;

			if (strNode.StartsWith("FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,SENSOR") || strNode.StartsWith("FAS,MONITORING,WETINTERF1,SENSORCONF,IN,SENSOR") || strNode.StartsWith("FAS,MONITORING,WETINTERF1,SENSORCONF,WETIN,SENSOR"))
			{
				iTemp = 1;
			}
			else if(strNode.StartsWith("FAS,MONITORING,SPDINTERF2,SENSORCONF,IN,SENSOR") || strNode.StartsWith("FAS,MONITORING,WETINTERF2,SENSORCONF,IN,SENSOR") || strNode.StartsWith("FAS,MONITORING,WETINTERF2,SENSORCONF,WETIN,SENSOR"))
			{
				iTemp = 2;
			}
			else
			{
				return;
			}
			
			if (m_iInterfaceNr != iTemp)
			{
				log.Error("SetSpdSensorconfSensor - Interface Nr wrong  :  Node : " + strNode + " Data " + strValue);
	      		return;
			}

			string[] strArray = strNode.Split('(', ')');
			
			if (strArray.Length > 3)
			{
				return;
			}
			
			// SensorNr
			if (!int.TryParse(strArray[1], out iTemp))
			{
	      		return;
			}
			
	      	// Numbers outside 1 to 20 are dropped without the log entry that a mismatched number
	      	// gets.
	      	if (iTemp > 0 && iTemp <= 20)
	      	{
				if (m_iSensorNr != iTemp)
				{
					log.Error("SetSpdSensorconfSensor - Sensor Nr wrong  :  Node : " + strNode + " Data " + strValue);
		  			return;
				}

				// Sensor (0-6)
				if (!int.TryParse(strValue, out iTemp))
				{
					// A non-integer value is logged and leaves both the combo and the field
					// unchanged.
					log.Error("SetSpdSensorconfSensor - Sensor data wrong  :  Node : " + strNode + " Data " + strValue);
			  		return;
				}

				// The range 0 to 6 matches the positions of the SPD item list.
				if (iTemp < 0 || iTemp > 6)
				{
					log.Error("SetSpdSensorconfSensor - Sensor data wrong  :  Node : " + strNode + " Data " + strValue);
			  		return;
				}

	      		// SelectedIndex must be below the current item count, which SetNodelist sets to
	      		// seven for SPD types and two for wetleg types, so SetNodelist must run first. The
	      		// value "4" selects "4 : Line valve  ".
	      		sensorComboBox.SelectedIndex = iTemp;
				
				// The value is stored exactly as received, so the getter returns the same text,
				// for example "04" stays "04".
				m_strSensor = strValue;
	      	}
		}

		// "FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,COMP(1)",
		// "FAS,MONITORING,SPDINTERF2,SENSORCONF,IN,COMP(1)"};
		public void SetSpdSensorsetupCompartment(string strNode,string strValue)
		{
			// Same node checks as SetSpdSensorconfSensor, without the initial Debug entry;
			// accepted values 0 to 24 go to both the text box and the field.
			int iTemp;

			if (strNode.StartsWith("FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,COMP") || strNode.StartsWith("FAS,MONITORING,WETINTERF1,SENSORCONF,IN,COMP") || strNode.StartsWith("FAS,MONITORING,WETINTERF1,SENSORCONF,WETIN,COMP"))
			{
				iTemp = 1;
			}
			else if(strNode.StartsWith("FAS,MONITORING,SPDINTERF2,SENSORCONF,IN,COMP") || strNode.StartsWith("FAS,MONITORING,WETINTERF2,SENSORCONF,IN,COMP") || strNode.StartsWith("FAS,MONITORING,WETINTERF2,SENSORCONF,WETIN,COMP"))
			{
				iTemp = 2;
			}
			else
			{
				return;
			}

			if (m_iInterfaceNr != iTemp)
			{
				log.Error("SetSpdSensorsetupCompartment - Interface Nr wrong  :  Node : " + strNode + " Data " + strValue);
	      		return;
			}

			string[] strArray = strNode.Split('(', ')');
			
			if (strArray.Length > 3)
			{
				return;
			}
			
			// SensorNr
			if (!int.TryParse(strArray[1], out iTemp))
			{
	      		return;
			}
			
	      	if (iTemp > 0 && iTemp <= 20)
	      	{
				if (m_iSensorNr != iTemp)
				{
					log.Error("SetSpdSensorsetupCompartment - Sensor Nr wrong  :  Node : " + strNode + " Data " + strValue);
		  			return;
				}

				// Compartment (0-24)
				if (!int.TryParse(strValue, out iTemp))
				{
					log.Error("SetSpdSensorsetupCompartment - Compartment wrong  :  Node : " + strNode + " Data " + strValue);
			  		return;
				}

				// "25" is logged and rejected, while "07" parses to 7 and is kept as the text
				// "07".
				if (iTemp < 0 || iTemp > 24)
				{
					log.Error("SetSpdSensorsetupCompartment - Compartment wrong  :  Node : " + strNode + " Data " + strValue);
			  		return;
				}	      		
	      		
	      		// The text box and field receive the same string, so a later OK_Click copies it
	      		// back unchanged unless the user edits it.
	      		compartmentTextBox.Text = strValue;
	      		
				m_strCompartment = strValue;
			}
		}

		// "FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,INDEX(1)",
		// "FAS,MONITORING,SPDINTERF2,SENSORCONF,IN,INDEX(1)"};
		public void SetSpdSensorsetupIndex(string strNode,string strValue)
		{
			// Same pattern as the compartment setter, with INDEX prefixes and a value range of 0
			// to 9.
			int iTemp;

			if (strNode.StartsWith("FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,INDEX") || strNode.StartsWith("FAS,MONITORING,WETINTERF1,SENSORCONF,IN,INDEX") || strNode.StartsWith("FAS,MONITORING,WETINTERF1,SENSORCONF,WETIN,INDEX"))
			{
				iTemp = 1;
			}
			else if(strNode.StartsWith("FAS,MONITORING,SPDINTERF2,SENSORCONF,IN,INDEX") || strNode.StartsWith("FAS,MONITORING,WETINTERF2,SENSORCONF,IN,INDEX") || strNode.StartsWith("FAS,MONITORING,WETINTERF2,SENSORCONF,WETIN,INDEX"))
			{
				iTemp = 2;
			}
			else
			{
				return;
			}
			
			if (m_iInterfaceNr != iTemp)
			{
				log.Error("SetSpdSensorsetupIndex - Interface Nr wrong  :  Node : " + strNode + " Data " + strValue);
	      		return;
			}

			string[] strArray = strNode.Split('(', ')');
			
			if (strArray.Length > 3)
			{
				return;
			}
			
			// SensorNr
			if (!int.TryParse(strArray[1], out iTemp))
			{
	      		return;
			}
			
	      	if (iTemp > 0 && iTemp <= 20)
	      	{
				if (m_iSensorNr != iTemp)
				{
					log.Error("SetSpdSensorsetupIndex - Sensor Nr wrong  :  Node : " + strNode + " Data " + strValue);
		  			return;
				}

				// Index (0-9)
				if (!int.TryParse(strValue, out iTemp))
				{
					log.Error("SetSpdSensorsetupIndex - Index wrong  :  Node : " + strNode + " Data " + strValue);
			  		return;
				}

				if (iTemp < 0 || iTemp > 9)
				{
					log.Error("SetSpdSensorsetupIndex - Index wrong  :  Node : " + strNode + " Data " + strValue);
			  		return;
				}	      		
	      		// The value is written to the text box and the field only after both range checks
	      		// pass.
	      		indexTextBox.Text = strValue;
	      		
				m_strIndex = strValue;
			}
		}
		
		// "FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,TYPE(1)",
		// "FAS,MONITORING,SPDINTERF2,SENSORCONF,IN,TYPE(1)"
		public void SetSpdSensorsetupType(string strNode,string strValue)
		{			
			// Only SPD TYPE prefixes match, so wetleg nodes leave the type untouched.
			int iTemp;
			
			if (strNode.StartsWith("FAS,MONITORING,SPDINTERF1,SENSORCONF,IN,TYPE"))
			{
				iTemp = 1;
			}
			else if(strNode.StartsWith("FAS,MONITORING,SPDINTERF2,SENSORCONF,IN,TYPE"))
			{
				iTemp = 2;
			}
			else
			{
				return;
			}

			if (m_iInterfaceNr != iTemp)
			{
				log.Error("SetSpdSensorsetupType - Interface Nr wrong  :  Node : " + strNode + " Data " + strValue);
	      		return;
			}

			string[] strArray = strNode.Split('(', ')');
			
			if (strArray.Length > 3)
			{
				return;
			}
			
			// SensorNr
			if (!int.TryParse(strArray[1], out iTemp))
			{
	      		return;
			}
			
	      	if (iTemp > 0 && iTemp <= 20)
	      	{
				if (m_iSensorNr != iTemp)
				{
					log.Error("SetSpdSensorsetupType - Sensor Nr wrong  :  Node : " + strNode + " Data " + strValue);
		  			return;
				}

				// Type (0-3)
				if (!int.TryParse(strValue, out iTemp))
				{
					log.Error("SetSpdSensorsetupType - Type wrong  :  Node : " + strNode + " Data " + strValue);
			  		return;
				}

				// 0 to 3 matches the four designer items "0: Digital open" to "3: Namur close";
				// SetNodelist never refills this combo, so it always holds four items.
				if (iTemp < 0 || iTemp > 3)
				{
					log.Error("SetSpdSensorsetupType - Type wrong  :  Node : " + strNode + " Data " + strValue);
			  		return;
				}
	      		
				// The selection is set even when SetNodelist has hidden the combo.
				typeComboBox.SelectedIndex = iTemp;
				m_strType = strValue;
			}
		}		
	}
}

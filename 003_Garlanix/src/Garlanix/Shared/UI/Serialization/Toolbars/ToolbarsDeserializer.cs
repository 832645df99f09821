/*
 * Reads toolbar layouts from an XML file and a matching resx image file, then passes them through
 * overridable hooks to a subclass that builds real controls. Parsing makes two passes over the
 * root's Toolbar elements. The first pass creates every Toolbar description, attaches its
 * ImageList and calls CreateToolbar, storing the result in Tag. The second pass walks each
 * toolbar's Button children, so a button may name any toolbar as its drop-down regardless of
 * document order. Toolbars used as drop-downs are recorded and left out of the final
 * AddToolbarToControls calls; bad attributes fall back to defaults, and most errors are swallowed.
 */
using System;
using System.Xml;
using System.Resources;
using System.Collections;
using System.IO;

namespace Garlanix.Shared.UI.Serialization.Toolbars
{
	internal class Toolbar
	{
		public string  Name;
		public Guid    Guid;
		public int     DockLine;
		public int     DockOffset;
		public string  Title;
		public System.Windows.Forms.ImageList ImageList;
		/// <summary>
		/// Receives the object returned by CreateToolbar; the button hooks cast it back to reach
		/// the real toolbar.
		/// </summary>
		public object  Tag;
		public int     ImageIndex;
		public int     ImageIndex2;
	}

	internal class ToolbarButton
	{
		public string  Name;
        public int     Index;
		public int     ImageIndex;
		public Padding Padding;
		public string  Tooltip = "";
		public bool    BeginGroup;
		public Command Command;
		public object  Tag;

		/// <summary>
		/// Buttons are Standard unless the XML type attribute names another ButtonType.
		/// </summary>
		private ButtonType m_ButtonType = ButtonType.Standard;
		public ButtonType Type
		{
			get
			{
				return m_ButtonType;
			}
			set
			{
				m_ButtonType = value;
			}
		}

		/// <summary>
		/// Starts empty, so subclasses may loop over Params even when the XML has no Params
		/// element.
		/// </summary>
		private ParamList m_Params = new ParamList();
		public ParamList Params
		{
			get
			{
				return m_Params;
			}
			set
			{
				m_Params = value;
			}
		}
	}

	internal class DropDownToolbarButton : ToolbarButton
	{
		/// <summary>
		/// The description of the toolbar that this button opens; its Tag carries the subclass's
		/// toolbar object.
		/// </summary>
		public Toolbar DropDownToolbar;
	}

	internal class Padding
	{
		public int Left;
		public int Top;
		public int Right;
		public int Buttom;

		/// <summary>
		/// Values are given in the order left, top, right, bottom, matching the padding attribute's
		/// "l;t;r;b" layout.
		/// </summary>
		public Padding(int l, int t, int r, int b)
		{
			Left    = l;
			Top     = t;
			Right   = r;
			Buttom  = b;
		}
	}

	/// <summary>
	/// Summary description for ToolBarsDeserializer.
	/// </summary>
	internal abstract class ToolbarsDeserializer
	{
		/// <summary>
		/// The default returns null, so a subclass that does not override this leaves every Tag
		/// null, and the button hooks find no toolbar.
		/// </summary>
		internal virtual object CreateToolbar(Toolbar toolbar)
		{
			return null;
		}
		internal virtual void AddToolbarToControls(Toolbar toolbar){}
		internal virtual void CreateToolbarButton(Toolbar toolbar, ToolbarButton button){}
		internal virtual void CreateDropDownToolbarButton(Toolbar toolbar, DropDownToolbarButton toolbarButton){}

		internal void Deserialize(string file)
		{
			// Only the bare file name is kept and resolved against the current directory. For
			// example, "C:\cfg\Main.tb" becomes "Main.xml" and "Main.Resources".
			string xml  = Path.GetFileNameWithoutExtension(file) + ".xml";
			string res  = Path.GetFileNameWithoutExtension(file) + ".Resources";

			XmlDocument xmlDoc = new XmlDocument();
			// With no resolver, the document does not fetch external DTDs or entities while
			// loading.
			xmlDoc.XmlResolver = null;
			// Load errors are not caught here and propagate to the caller.
			xmlDoc.Load(xml);

			ResXResourceReader resReader = new ResXResourceReader(res);
			IDictionaryEnumerator imgEnum = resReader.GetEnumerator();
			
			Hashtable imgHash = new Hashtable();
			while(imgEnum.MoveNext())
			{
				imgHash.Add(imgEnum.Key, imgEnum.Value);
			}
			// Every resource is copied into imgHash first, so the reader can be closed before
			// parsing starts.
			resReader.Close();

			Deserialize(xmlDoc, imgHash);
		}


		internal void Deserialize(XmlDocument xmlDoc, Hashtable imgHash)
		{
			// Keyed by toolbar name; it links each button to its toolbar and drop-down references
			// to their targets.
			Hashtable toolbarsHash = new Hashtable();
			// Names of toolbars used as drop-downs, which must not be added to the container
			// directly.
			Hashtable dropDownToolbarsHash = new Hashtable();

			// One try spans both passes, so an exception stops all remaining parsing, but the
			// toolbars collected so far are still handed to AddToolbarToControls below.
			try
			{
				XmlNode rootNode = xmlDoc.DocumentElement;

				for(int i = 0; i < rootNode.ChildNodes.Count; i++)
				{
					XmlNode xmlNode = rootNode.ChildNodes[i];
					if(xmlNode.NodeType == XmlNodeType.Element && xmlNode.Name == "Toolbar")
					{
						Toolbar toolbar    = new Toolbar();
						toolbar.Name       = GetAttribute(xmlNode, "name");
						toolbar.Guid       = GetAttributeGuid(xmlNode, "guid");
						toolbar.Title      = GetAttribute(xmlNode, "title");
						toolbar.DockOffset = GetAttributeInt(xmlNode, "offset");
						toolbar.DockLine   = GetAttributeInt(xmlNode, "line");
						// A missing or unparsable imgIdx gives 0, and a missing or unparsable
						// imgIdx2 gives 1.
						toolbar.ImageIndex = GetAttributeInt(xmlNode, "imgIdx", 0);
						toolbar.ImageIndex2 = GetAttributeInt(xmlNode, "imgIdx2", 1);

						// A toolbar without a name is skipped entirely: it gets no CreateToolbar
						// call and no buttons.
						if(toolbar.Name.Length > 0)
						{
							// Images are looked up in the resx by the toolbar's name; a toolbar
							// without a matching entry gets no ImageList.
							if(imgHash.Contains(toolbar.Name))
							{
								System.Windows.Forms.ImageList imageList = new System.Windows.Forms.ImageList();
								System.Drawing.Size imageSize            = new System.Drawing.Size();
								imageSize.Width                          = GetAttributeInt(xmlNode, "imgWidth");
								imageSize.Height                         = GetAttributeInt(xmlNode, "imgHeight");
								imageList.ImageSize                      = imageSize;
								// The resource stored under the toolbar name must be a bitmap
								// strip of ImageSize cells or an ImageListStreamer. Anything else
								// throws and ends the whole parse.
								if(imgHash[toolbar.Name] is System.Drawing.Bitmap)
									imageList.Images.AddStrip((System.Drawing.Bitmap)imgHash[toolbar.Name]);
								else
								{
									System.Windows.Forms.ImageListStreamer imageListStreamer = (System.Windows.Forms.ImageListStreamer)imgHash[toolbar.Name];
									imageList.ImageStream = imageListStreamer;
								}
								toolbar.ImageList = imageList;
							}

							toolbar.Tag = CreateToolbar(toolbar);
							// A second toolbar with the same name makes Add throw, which ends both
							// passes through the outer catch.
							toolbarsHash.Add(toolbar.Name, toolbar);
						}
					}
				}

				//
				//Buttons 
				//
				for(int j = 0; j < rootNode.ChildNodes.Count; j++)
				{
					XmlNode xmlNode = rootNode.ChildNodes[j];
					// toolbar
					if(xmlNode.NodeType == XmlNodeType.Element && xmlNode.Name == "Toolbar")
					{
						Toolbar toolbar    = null;
						string  tname      = GetAttribute(xmlNode, "name");
						// The second pass finds the description by name again; a name skipped in
						// the first pass yields null.
						toolbar            = (Toolbar)toolbarsHash[tname];

						if(toolbar != null)
						{
							for(int i = 0; i < xmlNode.ChildNodes.Count; i++)
							{
								XmlNode buttonNode = null;
								buttonNode = xmlNode.ChildNodes[i];
								// button
								if(buttonNode != null && buttonNode.NodeType == XmlNodeType.Element && buttonNode.Name == "Button")
								{
                                    // Each button has its own try, so a malformed button is
                                    // skipped while its siblings are still built.
                                    DeserializeButton(buttonNode, toolbar, toolbarsHash, dropDownToolbarsHash);
								}
							}
						}
					}
				}
			}
			catch{}
			//
			//Toolbars in controls
			//
			IDictionaryEnumerator enumerator = toolbarsHash.GetEnumerator();
			// This runs even after a parse failure. Hashtable order is not document order, so
			// toolbars reach the subclass in no fixed sequence.
			while(enumerator.MoveNext())
			{
				Toolbar toolbar = (Toolbar)enumerator.Value;
				// A toolbar named as any button's drop-down is shown only through that button.
				if(!dropDownToolbarsHash.Contains(toolbar.Name))
				{
					AddToolbarToControls(toolbar);
				}
			}
			toolbarsHash.Clear();
			dropDownToolbarsHash.Clear();
		}

		/// <summary>
		/// Builds one ToolbarButton or DropDownToolbarButton from a Button element and hands it to
		/// the matching hook; any exception drops just this button.
		/// </summary>
		private void DeserializeButton(XmlNode bNode, Toolbar toolbar, Hashtable toolbarsHash, Hashtable dropDownToolbarsHash)
		{
			try
			{
		        if(bNode != null && bNode.NodeType == XmlNodeType.Element && bNode.Name == "Button")
			    {
				    string type   = GetAttribute(bNode, "type");
				    ButtonType bt = ButtonType.Standard;
				    if(type.Length > 0)
				    {
					    // Enum.Parse is case-sensitive, so an unknown type throws, and the whole
					    // button is skipped.
					    bt = (ButtonType)Enum.Parse(typeof(ButtonType), type);
				    }

				    string name     = GetAttribute(bNode, "name");
				    int    imgIndex = GetAttributeInt(bNode, "imgIdx");
				    bool   beginGrp = GetAttributeBool(bNode, "beginGroup");
				    string padding  = GetAttribute(bNode, "padding");
				    int left        = 0;
				    int top         = 0;
				    int right       = 0;
				    int buttom      = 0;
				    // For example, "2;1;2;1" gives left 2, top 1, right 2, bottom 1. Any other
				    // number of parts leaves all four at 0, and a non-numeric part throws and
				    // skips the button.
				    if(padding.Length > 0)
				    {
					    string[] lst = padding.Split(';');
					    if(lst.Length == 4)
					    {
						    left    = Convert.ToInt32(lst[0]);
						    top     = Convert.ToInt32(lst[1]);
						    right   = Convert.ToInt32(lst[2]);
						    buttom  = Convert.ToInt32(lst[3]);
					    }
				    }

				    // If this names a known toolbar, the button becomes a drop-down; an unknown
				    // name falls through to the ordinary branch.
				    string dropDownTbar = GetAttribute(bNode, "dropDownToolbar");
				    //
				    //Drop Down toolbar
				    //
				    if(dropDownTbar.Length > 0 && toolbarsHash[dropDownTbar] != null)
				    {
					    Toolbar dropDownToolbar     = (Toolbar)toolbarsHash[dropDownTbar];
					    // Drop-down buttons ignore the type attribute and any Command or Params
					    // children; only Tooltip is read.
					    DropDownToolbarButton toolbarButton = new DropDownToolbarButton();
					    toolbarButton.Name                  = name;
					    toolbarButton.ImageIndex            = imgIndex;
					    toolbarButton.Padding               = new Padding(left, top, right, buttom);
					    toolbarButton.DropDownToolbar       = dropDownToolbar;
					    toolbarButton.BeginGroup            = beginGrp;
					
					    for(int j = 0; j < bNode.ChildNodes.Count; j++)
					    {
						    if(bNode.ChildNodes[j].NodeType == XmlNodeType.Element && bNode.ChildNodes[j].Name == "Tooltip")
						    {
							    toolbarButton.Tooltip = bNode.ChildNodes[j].InnerText;
						    }
					    }

					    CreateDropDownToolbarButton(toolbar, toolbarButton);
					    // Several buttons may open the same toolbar, so the name is recorded once.
					    if(!dropDownToolbarsHash.Contains(dropDownToolbar.Name))
					    {
						    dropDownToolbarsHash.Add(dropDownToolbar.Name, dropDownToolbar);
					    }
				    }
				    //
				    //Not Drop Down
				    //
				    else
				    {
					    ToolbarButton toolbarButton = new ToolbarButton();
					    toolbarButton.Name     = name;
					    toolbarButton.ImageIndex = imgIndex;
					    toolbarButton.BeginGroup = beginGrp;
					    toolbarButton.Padding    = new Padding(left, top, right, buttom);
					    if(bt != ButtonType.Standard)
					    {
						    toolbarButton.Type   = bt;
					    }

					    // Tooltip, Command and Params children are read; when one appears twice,
					    // the later Tooltip or Command replaces the earlier one, while Params
					    // accumulate.
					    for(int j = 0; j < bNode.ChildNodes.Count; j++)
					    {
						    if(bNode.ChildNodes[j].NodeType == XmlNodeType.Element)
						    {
							    if(bNode.ChildNodes[j].Name == "Tooltip")
							    {
								    toolbarButton.Tooltip = bNode.ChildNodes[j].InnerText;
							    }
							    else if(bNode.ChildNodes[j].Name == "Command")
							    {
								    XmlNode commandNode = null;
								    commandNode = bNode.ChildNodes[j];
								    // command
								    if(commandNode != null && commandNode.NodeType == XmlNodeType.Element && commandNode.Name == "Command")
								    {
									    DeserializeButtonCommand(commandNode, toolbarButton);
								    }
							    }
							    else if(bNode.ChildNodes[j].Name == "Params")
							    {
								    XmlNode pNode = bNode.ChildNodes[j];
									
								    for(int k = 0; k < pNode.ChildNodes.Count; k++)
								    {
									    XmlNode paramNode = null;
									    paramNode = pNode.ChildNodes[k];
									    // param
									    if(paramNode != null && paramNode.NodeType == XmlNodeType.Element && paramNode.Name == "Param")
									    {
										    string pName  = "";
										    string pValue = "";
                                            pName         = GetAttribute(paramNode, "name");
										    pValue        = paramNode.InnerText;
										    // Params are appended in document order, and duplicate
										    // names are kept.
										    toolbarButton.Params.Add(new Param(pName, pValue));
									    }
								    }
							    }
						    }
					    }
					    // The hook runs only after all children are read, so it sees the final
					    // tooltip, command and params.
					    CreateToolbarButton(toolbar, toolbarButton);
				    }
			    }
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// Sets button.Command from a Command element. The action attribute becomes the name, and
		/// an empty action lets the subclass treat it as none.
		/// </summary>
		private void DeserializeButtonCommand(XmlNode commandNode, ToolbarButton button)
		{
			try
			{
				if(commandNode != null && commandNode.NodeType == XmlNodeType.Element && commandNode.Name == "Command")
				{
					string action            = GetAttribute(commandNode, "action");
					ParamList paramList      = new ParamList();
				        
					if(commandNode.ChildNodes.Count > 0)
					{
						// Only the first child node is checked, so a Params element that is not
						// the first child is ignored and the command gets an empty list.
						XmlNode paramsNode = commandNode.ChildNodes[0];
						if(paramsNode != null && paramsNode.NodeType == XmlNodeType.Element && paramsNode.Name == "Params")
						{
							for(int i = 0; i < paramsNode.ChildNodes.Count; i++)
							{
								XmlNode paramNode = null;
								paramNode = paramsNode.ChildNodes[i];
								// param
								if(paramNode != null && paramNode.NodeType == XmlNodeType.Element && paramNode.Name == "Param")
								{
									string name  = "";
									string val = "";
									name       = GetAttribute(paramNode, "name");
									val        = paramNode.InnerText;
									paramList.Add(new Param(name, val));
								}
							}
						}
					}
					button.Command           = new Command(action, paramList);
				}
			}
			catch{}
		}

		/// <summary>
		/// Returns "" when the attribute is missing or on any error, so callers can test Length
		/// without null checks. Only attributes with no namespace are matched.
		/// </summary>
		private string GetAttribute(XmlNode node, string name)
		{
			string val = "";
			try
			{
				XmlNode attribute = null;
				attribute         = null;
				attribute         = node.Attributes.GetNamedItem(name, "");
				if(attribute != null)
				{
					val = attribute.Value;
				}
			}
			catch{} 

			return val;
		}

		/// <summary>
		/// A missing or malformed value yields the default Guid instead of an exception.
		/// </summary>
		private Guid GetAttributeGuid(XmlNode node, string name)
		{
			Guid guid = new Guid();
			try
			{
				XmlNode attribute = null;
				attribute         = null;
				attribute         = node.Attributes.GetNamedItem(name, "");
				if(attribute != null)
				{
					guid = new Guid(attribute.Value);
				}
			}
			catch{}
			return guid;
		}

		/// <summary>
		/// Missing or unparsable values give 0. For example, "12" gives 12 and "abc" gives 0.
		/// </summary>
		private int GetAttributeInt(XmlNode node, string name)
		{
			int val = 0;
			try
			{
				XmlNode attribute = null;
				attribute         = null;
				attribute         = node.Attributes.GetNamedItem(name, "");
				if(attribute != null)
				{
					val = Convert.ToInt32(attribute.Value);
				}
			}
			catch{}
			return val;
		}

		/// <summary>
		/// Like the overload above, but a missing or unparsable value gives nDefault.
		/// </summary>
		private int GetAttributeInt(XmlNode node, string name, int nDefault)
		{
			int val = nDefault;
			try
			{
				XmlNode attribute = null;
				attribute         = null;
				attribute         = node.Attributes.GetNamedItem(name, "");
				if(attribute != null)
				{
					val = Convert.ToInt32(attribute.Value);
				}
			}
			catch
			{
				val = nDefault;
			}
			return val;
		}
		/// <summary>
		/// Convert.ToBoolean accepts "true" or "false" in any case; anything else, such as "1",
		/// throws and yields false.
		/// </summary>
		private bool GetAttributeBool(XmlNode node, string name)
		{
			bool val = false;
			try
			{
				XmlNode attribute = null;
				attribute         = null;
				attribute         = node.Attributes.GetNamedItem(name, "");
				if(attribute != null)
				{
					val = Convert.ToBoolean(attribute.Value);
				}
			}
			catch{} 
			return val;
		}
	}
}

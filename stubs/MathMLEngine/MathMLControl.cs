// Stand-in for the MathML editor engine that 003_Garlanix's MathMLControl loads from its embedded resource
// "MathMLControl.a" and drives only by member name (pub_*, RE_*, MC_*, Event_*). A plain editor, not the real one:
// it keeps the MathML document as XML, applies inserts, styles, undo/redo and the clipboard to it at a caret, and
// draws the document as one line of text (fractions as a/b, scripts as x^2, and so on) for the screen and for images.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Reflection;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace MathMLControl
{
	/// <summary>
	/// Arguments of the editor's events. The wrapper reads them by property name, and the type info as the first
	/// property, so TypeInfo stays first.
	/// </summary>
	public class EditorEventArgs : EventArgs
	{
		public string TypeInfo { get; set; }
		public string FontSize { get; set; }
		public string Text { get; set; }
		public string ErrorMessage { get; set; }
		public int ErrorLine { get; set; }
		public int ErrorPos { get; set; }
		public int SelectionState { get; set; }
	}

	public class MathMLControl : UserControl
	{
		private const string NS = "http://www.w3.org/1998/Math/MathML";
		private const int Pad = 4;
		private const char Mark0 = '\uE000', Mark1 = '\uE001';

		/// <summary>
		/// MathML entity names the wrapper and its toolbars pass, as name:hex code[:LaTeX]. Greek letters come first
		/// (GreekCount of them) and make up the identifier dictionary; the rest make up the operator dictionary.
		/// </summary>
		private const string Entities = "alpha:3B1 beta:3B2 chi:3C7 delta:3B4 epsi:3B5:\\epsilon phi:3C6 gamma:3B3 eta:3B7 iota:3B9 "
			+ "phiv:3D5:\\varphi kappa:3BA lambda:3BB mu:3BC nu:3BD pi:3C0 theta:3B8 rho:3C1 sigma:3C3 tau:3C4 upsi:3C5:\\upsilon "
			+ "piv:3D6:\\varpi omega:3C9 xi:3BE psi:3C8 zeta:3B6 Delta:394 Phi:3A6 Gamma:393 Lambda:39B Pi:3A0 Theta:398 "
			+ "Sigma:3A3 Upsi:3D2:\\Upsilon Omega:3A9 Xi:39E Psi:3A8 "
			+ "sum:2211 prod:220F coprod:2210 bigcap:22C2 bigcup:22C3 int:222B Int:222C:\\iint tint:222D:\\iiint conint:222E:\\oint "
			+ "Conint:222F:\\oiint Cconint:2230:\\oiiint cwconint:2232:\\varointclockwise awconint:2233:\\ointctrclockwise "
			+ "circ:2C6:\\hat Dot:A8:\\ddot dot:2D9:\\dot TripleDot:20DB:\\dddot DotDot:20DC:\\ddddot harr:2194:\\leftrightarrow "
			+ "larr:2190:\\leftarrow rarr:2192:\\rightarrow macr:AF:\\bar OverBrace:23DE:\\overbrace UnderBrace:23DF:\\underbrace "
			+ "UnderBar:5F Prime:2033:\\prime\\prime prime:2032 tprime:2034:\\prime\\prime\\prime qprime:2057:\\prime\\prime\\prime\\prime "
			+ "rharu:21C0:\\rightharpoonup tilde:2DC:\\tilde lbrace:7B rbrace:7D lbrack:5B rbrack:5D lpar:28 rpar:29 verbar:7C "
			+ "lceil:2308 rceil:2309 lfloor:230A rfloor:230B plusmn:B1:\\pm times:D7 divide:F7:\\div ne:2260 le:2264 ge:2265 infin:221E:\\infty";
		private const int GreekCount = 36;
		private static readonly List<string> s_Order = new List<string>();
		private static readonly Dictionary<string, string> s_Names = new Dictionary<string, string>();
		private static readonly Dictionary<char, string> s_Chars = new Dictionary<char, string>();
		private static readonly Dictionary<char, string> s_Latex = new Dictionary<char, string>();

		private const string Tokens = " mi mn mo mtext ms ";
		/// <summary>
		/// Elements that hold a row of any length; only these take the caret.
		/// </summary>
		private const string Rows = " math mrow msqrt mstyle merror mpadded mphantom menclose mtd mfenced ";
		private const string Known = Tokens + Rows + "mspace mglyph mfrac mroot msub msup msubsup munder mover munderover "
			+ "mmultiscripts mprescripts none mtable mtr mlabeledtr maligngroup malignmark maction semantics annotation annotation-xml ";
		/// <summary>
		/// How a layout element is written as text and as LaTeX: #0 is its children in a row, #1.. each child.
		/// </summary>
		private static readonly Dictionary<string, string[]> s_Layout = new Dictionary<string, string[]>
		{
			{ "mfrac", new string[] { "#1/#2", "\\frac{#1}{#2}" } },
			{ "msqrt", new string[] { "\u221A(#0)", "\\sqrt{#0}" } },
			{ "mroot", new string[] { "#2\u221A#1", "\\sqrt[#2]{#1}" } },
			{ "msub", new string[] { "#1_#2", "{#1}_{#2}" } },
			{ "msup", new string[] { "#1^#2", "{#1}^{#2}" } },
			{ "msubsup", new string[] { "#1_#2^#3", "{#1}_{#2}^{#3}" } },
			{ "munder", new string[] { "#1_#2", "\\underset{#2}{#1}" } },
			{ "mover", new string[] { "#1^#2", "\\overset{#2}{#1}" } },
			{ "munderover", new string[] { "#1_#2^#3", "\\underset{#2}{\\overset{#3}{#1}}" } },
			{ "mtable", new string[] { "[#0]", "\\begin{matrix}#0\\end{matrix}" } }
		};
		private static readonly Dictionary<string, string> s_Properties = new Dictionary<string, string>
		{
			{ "mfrac", "linethickness bevelled" },
			{ "mtable", "rowalign columnalign frame" },
			{ "mfenced", "open close separators" },
			{ "maction", "actiontype selection" }
		};
		private const string Greek = "\u03B1\u03B2\u03C7\u03B4\u03B5\u03C6\u03B3\u03B7\u03B9\u03D5\u03BA\u03BB\u03BC\u03BD\u03BF\u03C0\u03B8\u03C1\u03C3\u03C4\u03C5\u03D6\u03C9\u03BE\u03C8\u03B6";
		private const string GreekUpper = "\u0391\u0392\u03A7\u0394\u0395\u03A6\u0393\u0397\u0399\u03D1\u039A\u039B\u039C\u039D\u039F\u03A0\u0398\u03A1\u03A3\u03A4\u03A5\u03C2\u03A9\u039E\u03A8\u0396";
		private static readonly Graphics s_Measure = Graphics.FromImage(new Bitmap(1, 1));

		private XmlDocument m_Doc;
		/// <summary>
		/// The row the caret is in, the caret's child index in it, and the other end of the selection (equal to
		/// m_Caret when nothing is selected).
		/// </summary>
		private XmlElement m_Container;
		private int m_Caret;
		private int m_Anchor;
		private readonly List<string> m_Undo = new List<string>();
		private readonly List<string> m_Redo = new List<string>();
		private string m_FileName = "";
		private float m_FontSize = 12;
		private float m_Zoom = 1;
		private bool m_GreekMode = false;
		/// <summary>
		/// Set by pub_InsertText: typed characters go into the mtext before the caret until the caret moves.
		/// </summary>
		private bool m_TextMode = false;
		private string m_Text = "";
		private RectangleF m_Selection;
		private Rectangle m_CaretRect;
		private string m_LastOperator = "";
		private string m_LastIdentifier = "";
		private readonly ContextMenu m_Menu = new ContextMenu();

		public event EventHandler Event_OnFileName_Changed;
		public event MouseEventHandler Event_MouseDown;
		public event EventHandler Event_OnTypeInfo;
		public event EventHandler Event_OnValidationError;
		public event EventHandler Event_OnGotFocus;
		public event EventHandler Event_OnLostFocus;
		public event EventHandler Event_OnUndoRedoStackChanged;
		public event EventHandler Event_OnSelectionChanged;
		public event EventHandler Event_OnCaretChanged;
		public event EventHandler Event_OnScroll;
		public event EventHandler Event_OnDragDrop;
		public event EventHandler Event_OnUpdateToolbar;

		static MathMLControl()
		{
			foreach(string _entry in Entities.Split(' '))
			{
				string[] _f = _entry.Split(':');
				char _c = (char)Convert.ToInt32(_f[1], 16);
				s_Order.Add(_f[0]);
				s_Names[_f[0]] = _c.ToString();
				if(_c >= 128 && !s_Chars.ContainsKey(_c))
				{
					s_Chars[_c] = _f[0];
					s_Latex[_c] = _f.Length > 2 ? _f[2] : "\\" + _f[0];
				}
			}
		}

		/// <summary>
		/// The wrapper passes its caller's assembly and its own; the stand-in has no use for them.
		/// </summary>
		public MathMLControl(Assembly callingAssembly, Assembly wrapperAssembly)
		{
			SetStyle(ControlStyles.Selectable | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			BackColor = Color.White;
			AutoScroll = true;
			AllowDrop = true;
			m_Menu.MenuItems.Add("Undo", delegate { pub_Undo(); });
			m_Menu.MenuItems.Add("Redo", delegate { pub_Redo(); });
			m_Menu.MenuItems.Add("Cut", delegate { pub_Cut(); });
			m_Menu.MenuItems.Add("Copy", delegate { pub_Copy(); });
			m_Menu.MenuItems.Add("Paste", delegate { pub_Paste(); });
			m_Menu.MenuItems.Add("Delete", delegate { pub_Delete(); });
			m_Menu.MenuItems.Add("Select All", delegate { pub_SelectAll(); });
			pub_NewMathML(false);
		}

		#region Settings
		public bool ParentControl_DesignMode { get; set; }
		public int MC_MaxUndoLevel { get; set; } = 30;
		public string MC_CustomizingConfiguration { get; set; } = "";
		public bool MC_EnableDefaultKeyboardShortcuts { get; set; } = true;
		public bool MC_EnableGreekModeKeyboardShortcut { get; set; } = true;
		public bool MC_EnableStretchyBrackets { get; set; } = true;
		public bool MC_EnableInsertClosingBrackets { get; set; } = true;
		public bool MC_UseDefaultContextMenu { get; set; } = true;
		public bool MC_UnsavedChanges { get; set; }
		public bool MC_Enable_BuiltIn_SaveChangesDialog { get; set; }
		/// <summary>
		/// 0 writes characters outside ASCII as entity names where one is known, 1 as numeric references.
		/// </summary>
		public int MC_EntityHandling_File { get; set; }
		public int MC_EntityHandling_Clipboard { get; set; }

		public float MC_FontSize
		{
			get { return m_FontSize; }
			set { m_FontSize = value; Redraw(); }
		}

		public string MC_FileName
		{
			get { return m_FileName; }
		}

		public bool MC_DisplayStyle
		{
			get { return m_Doc.DocumentElement.GetAttribute("display") == "block"; }
		}

		public Rectangle MC_VisibleRectangle
		{
			get { return new Rectangle(-AutoScrollPosition.X, -AutoScrollPosition.Y, ClientSize.Width, ClientSize.Height); }
		}

		public Rectangle MC_CaretRectangle
		{
			get { return new Rectangle(m_CaretRect.X + AutoScrollPosition.X, m_CaretRect.Y + AutoScrollPosition.Y, m_CaretRect.Width, m_CaretRect.Height); }
		}
		#endregion

		#region Document, file and image
		public void pub_SetSize(int x, int y, int w, int h)
		{
			SetBounds(x, y, w, h);
		}

		public void pub_NewMathML(bool displayStyle)
		{
			SetDocument(LoadMathML("<math xmlns='" + NS + "'" + (displayStyle ? " display='block'" : "") + "/>"));
			SetFileName("");
		}

		/// <summary>
		/// Asks to save unsaved changes first when the built-in dialog is on; false when the user cancels.
		/// </summary>
		public bool pub_NewMathMLDialog()
		{
			if(!SaveChangesDialog())
			{
				return false;
			}
			pub_NewMathML(MC_DisplayStyle);
			return true;
		}

		public bool pub_LoadXML(string sXML)
		{
			XmlDocument _doc = Parse(sXML, false);
			if(_doc != null)
			{
				SetDocument(_doc);
			}
			return _doc != null;
		}

		public string pub_GetXML(bool bStrip_Namespace)
		{
			string _xml = m_Doc.DocumentElement.OuterXml;
			return bStrip_Namespace ? Regex.Replace(_xml, " xmlns(:\\w+)?=\"[^\"]*\"", "") : _xml;
		}

		/// <summary>
		/// A DOM holds characters, not entity references, so the flag changes nothing here.
		/// </summary>
		public XmlDocument pub_getXMLDOM(bool bNumeric_Character_Entities)
		{
			return (XmlDocument)m_Doc.CloneNode(true);
		}

		/// <summary>
		/// A copy of the document whose selected nodes (or the node at the caret) carry selection="Start"/"End", or
		/// "StartEnd" when one node; the document is one line, so positions are child indexes in the caret's row.
		/// </summary>
		public XmlDocument pub_getXmlContent(ref int selectionState, ref int lineStart, ref int posStart, ref int lineEnd, ref int posEnd)
		{
			List<XmlNode> _sel = Selected();
			XmlElement _start = (XmlElement)(_sel.Count > 0 ? _sel[0] : Current());
			XmlElement _end = (XmlElement)(_sel.Count > 0 ? _sel[_sel.Count - 1] : _start);
			_start.SetAttribute("selection", _start == _end ? "StartEnd" : "Start");
			if(_end != _start)
			{
				_end.SetAttribute("selection", "End");
			}
			XmlDocument _copy = (XmlDocument)m_Doc.CloneNode(true);
			_start.RemoveAttribute("selection");
			_end.RemoveAttribute("selection");
			selectionState = _sel.Count > 0 ? 1 : 0;
			lineStart = lineEnd = 0;
			posStart = Math.Min(m_Caret, m_Anchor);
			posEnd = Math.Max(m_Caret, m_Anchor);
			return _copy;
		}

		public bool pub_Load(string fileName)
		{
			if(!pub_LoadXML(File.ReadAllText(fileName)))
			{
				return false;
			}
			SetFileName(fileName);
			return true;
		}

		public bool pub_Save(string fileName)
		{
			File.WriteAllText(fileName, Encode(m_Doc.DocumentElement.OuterXml, MC_EntityHandling_File));
			MC_UnsavedChanges = false;
			SetFileName(fileName);
			return true;
		}

		public void pub_Load2()
		{
			if(SaveChangesDialog())
			{
				using(OpenFileDialog _dlg = new OpenFileDialog())
				{
					_dlg.Filter = "MathML (*.mml;*.xml)|*.mml;*.xml|All files|*.*";
					if(_dlg.ShowDialog() == DialogResult.OK)
					{
						pub_Load(_dlg.FileName);
					}
				}
			}
		}

		/// <summary>
		/// Saves to the current file, or asks for one when there is none yet.
		/// </summary>
		public bool pub_Save2()
		{
			string _file = m_FileName;
			if(_file.Length == 0)
			{
				using(SaveFileDialog _dlg = new SaveFileDialog())
				{
					_dlg.Filter = "MathML (*.mml)|*.mml|All files|*.*";
					if(_dlg.ShowDialog() != DialogResult.OK)
					{
						return false;
					}
					_file = _dlg.FileName;
				}
			}
			return pub_Save(_file);
		}

		public Bitmap pub_Export2Image(float fontSize, Color foreColor, Color backColor, PixelFormat pixelFormat, int imgResolution, ref int imgBaseline)
		{
			using(Font _font = MakeFont(fontSize, FontStyle.Regular, imgResolution))
			{
				return Render(m_Text, _font, foreColor, backColor, pixelFormat, imgResolution, ref imgBaseline);
			}
		}

		/// <summary>
		/// Writes the image as JPEG with the document in a comment segment (FF FE and a big-endian length) right after
		/// the start-of-image marker, where pub_LoadFromJPEG reads it back.
		/// </summary>
		public bool pub_SaveAsJPEG(string fileName, float fontSize, Color foreColor, Color backColor, PixelFormat pixelFormat, int imgResolution, ref int imgBaseline)
		{
			byte[] _jpg;
			using(Bitmap _bmp = pub_Export2Image(fontSize, foreColor, backColor, pixelFormat, imgResolution, ref imgBaseline))
			using(MemoryStream _ms = new MemoryStream())
			{
				_bmp.Save(_ms, ImageFormat.Jpeg);
				_jpg = _ms.ToArray();
			}
			byte[] _xml = Encoding.UTF8.GetBytes(m_Doc.DocumentElement.OuterXml);
			using(FileStream _file = File.Create(fileName))
			{
				_file.Write(_jpg, 0, 2);
				_file.Write(new byte[] { 0xFF, 0xFE, (byte)((_xml.Length + 2) >> 8), (byte)(_xml.Length + 2) }, 0, 4);
				_file.Write(_xml, 0, _xml.Length);
				_file.Write(_jpg, 2, _jpg.Length - 2);
			}
			return true;
		}

		public bool pub_LoadFromJPEG(string fileName)
		{
			byte[] _b = File.ReadAllBytes(fileName);
			if(_b.Length < 6 || _b[2] != 0xFF || _b[3] != 0xFE)
			{
				return false;
			}
			return pub_LoadXML(Encoding.UTF8.GetString(_b, 6, (_b[4] << 8 | _b[5]) - 2));
		}

		public string pub_GetLaTeX()
		{
			return Linear(m_Doc.DocumentElement, true);
		}

		public void RE_Draw(string mathML, Graphics g, Rectangle rect, float fontSize, bool bold, bool italic, Color foreColor, Color backColor, ref string error)
		{
			string _text = ReText(mathML, ref error);
			using(Font _font = MakeFont(fontSize, ReStyle(bold, italic), g.DpiY))
			{
				Draw(g, _text, _font, rect, foreColor, backColor);
			}
		}

		public Size RE_Measure(string mathML, Graphics g, float fontSize, bool bold, bool italic, ref int imgBaseline, ref string error)
		{
			string _text = ReText(mathML, ref error);
			using(Font _font = MakeFont(fontSize, ReStyle(bold, italic), g.DpiY))
			{
				return Measure(_text, _font, ref imgBaseline);
			}
		}

		public Bitmap RE_CreateBitmap(string mathML, float fontSize, bool bold, bool italic, Color foreColor, Color backColor, PixelFormat pixelFormat, int imgResolution, ref int imgBaseline, ref string error)
		{
			string _text = ReText(mathML, ref error);
			using(Font _font = MakeFont(fontSize, ReStyle(bold, italic), imgResolution))
			{
				return Render(_text, _font, foreColor, backColor, pixelFormat, imgResolution, ref imgBaseline);
			}
		}
		#endregion

		#region Inserts
		public void pub_InsertFraction() { Insert("<mfrac><mrow/><mrow/></mfrac>"); }
		public void pub_InsertFraction_Bevelled() { Insert("<mfrac bevelled='true'><mrow/><mrow/></mfrac>"); }
		public void pub_insertBinomialCoefficient() { Insert("<mrow><mo>(</mo><mfrac linethickness='0'><mrow/><mrow/></mfrac><mo>)</mo></mrow>"); }
		public void pub_InsertAction() { Insert("<maction actiontype='toggle'><mrow/><mrow/></maction>"); }
		public void pub_InsertPhantom() { Insert("<mphantom/>"); }
		public void pub_InsertFenced() { Insert("<mfenced/>"); }
		public void pub_InsertSqrt() { Insert("<msqrt/>"); }
		public void pub_InsertRoot() { Insert("<mroot><mrow/><mrow/></mroot>"); }
		public void pub_InsertSuperScript() { Insert("<msup><mrow/><mrow/></msup>"); }
		public void pub_InsertSubScript() { Insert("<msub><mrow/><mrow/></msub>"); }
		public void pub_InsertSubSupScript() { Insert("<msubsup><mrow/><mrow/><mrow/></msubsup>"); }
		public void pub_InsertUnder() { Insert("<munder><mrow/><mrow/></munder>"); }
		public void pub_InsertOver() { Insert("<mover><mrow/><mrow/></mover>"); }
		public void pub_InsertUnderOver() { Insert("<munderover><mrow/><mrow/><mrow/></munderover>"); }
		public void pub_InsertPrescriptSub() { Insert("<mmultiscripts><mrow/><none/><none/><mprescripts/><mrow/><none/></mmultiscripts>"); }
		public void pub_InsertPrescriptSup() { Insert("<mmultiscripts><mrow/><none/><none/><mprescripts/><none/><mrow/></mmultiscripts>"); }
		public void pub_InsertPrescriptSubSup() { Insert("<mmultiscripts><mrow/><none/><none/><mprescripts/><mrow/><mrow/></mmultiscripts>"); }
		public void pub_InsertBigSymbol(string entity) { Insert("<mo largeop='true'>" + Ent(entity) + "</mo>"); }
		public void pub_InsertBigSymbol_Sub(string entity) { Insert("<msub><mo largeop='true'>" + Ent(entity) + "</mo><mrow/></msub>"); }
		public void pub_InsertBigSymbol_SubSup(string entity) { Insert("<msubsup><mo largeop='true'>" + Ent(entity) + "</mo><mrow/><mrow/></msubsup>"); }
		public void pub_InsertBigSymbol_Under(string entity) { Insert("<munder><mo largeop='true'>" + Ent(entity) + "</mo><mrow/></munder>"); }
		public void pub_InsertBigSymbol_UnderOver(string entity) { Insert("<munderover><mo largeop='true'>" + Ent(entity) + "</mo><mrow/><mrow/></munderover>"); }
		public void pub_InsertStretchyArrow_Over(string entity) { Insert("<mover><mo stretchy='true'>" + Ent(entity) + "</mo><mrow/></mover>"); }
		public void pub_InsertStretchyArrow_Under(string entity) { Insert("<munder><mo stretchy='true'>" + Ent(entity) + "</mo><mrow/></munder>"); }
		public void pub_InsertStretchyArrow_UnderOver(string entity) { Insert("<munderover><mo stretchy='true'>" + Ent(entity) + "</mo><mrow/><mrow/></munderover>"); }
		public void pub_InsertOverAccent(string entity) { Insert("<mover accent='true'><mrow/><mo>" + Ent(entity) + "</mo></mover>"); }
		public void pub_InsertUnderAccent(string entity) { Insert("<munder accentunder='true'><mrow/><mo>" + Ent(entity) + "</mo></munder>"); }
		public void pub_InsertPrime(string entity) { Insert("<msup><mrow/><mo>" + Ent(entity) + "</mo></msup>"); }
		public void pub_InsertEntity_Greek_Small(string entity) { Insert("<mi>" + Ent(entity) + "</mi>"); }
		public void pub_InsertEntity_Greek_Big(string entity) { Insert("<mi>" + Ent(entity) + "</mi>"); }

		public void pub_InsertEntity_Operator(string entity, bool bold)
		{
			Insert(Operator(Ent(entity), bold ? " mathvariant='bold'" : ""));
		}

		public void pub_InsertEntity_Identifier(string entity, bool italic, bool bold)
		{
			string _variant = bold ? (italic ? "bold-italic" : "bold") : (italic ? "italic" : "normal");
			Insert("<mi mathvariant='" + _variant + "'>" + Ent(entity) + "</mi>");
		}

		public void pub_InsertBrackets(string entityLeft, string entityRight, bool stretchy)
		{
			string _s = " stretchy='" + (stretchy ? "true" : "false") + "'>";
			Insert("<mrow><mo" + _s + Ent(entityLeft) + "</mo><mrow/><mo" + _s + Ent(entityRight) + "</mo></mrow>");
		}

		public void pub_InsertMatrix(int rows, int cols)
		{
			StringBuilder _sb = new StringBuilder("<mtable>");
			for(int _r = 0; _r < rows; _r++)
			{
				_sb.Append("<mtr>");
				for(int _c = 0; _c < cols; _c++)
				{
					_sb.Append("<mtd/>");
				}
				_sb.Append("</mtr>");
			}
			Insert(_sb.Append("</mtable>").ToString());
		}

		public void pub_InsertText()
		{
			Insert("<mtext/>");
			m_TextMode = true;
		}

		/// <summary>
		/// Inserts the children of a math element. With bValidate, only MathML element names are accepted.
		/// </summary>
		public void pub_Insert_MathML(string sXML, bool bValidate)
		{
			XmlDocument _doc = Parse(sXML, bValidate);
			if(_doc != null)
			{
				InsertNodes(_doc.DocumentElement, false);
			}
		}

		public void pub_Command_SubScript() { Command("<msub><mrow/><mrow/></msub>"); }
		public void pub_Command_SupScript() { Command("<msup><mrow/><mrow/></msup>"); }
		public void pub_Command_SubSupScript() { Command("<msubsup><mrow/><mrow/><mrow/></msubsup>"); }
		#endregion

		#region Edit commands
		public bool pub_CopyActive() { return m_Caret != m_Anchor; }
		public bool pub_CutActive() { return m_Caret != m_Anchor; }
		public bool pub_UndoActive() { return m_Undo.Count > 0; }
		public bool pub_RedoActive() { return m_Redo.Count > 0; }
		public bool pub_Prop_Fraction_Active() { return Ancestor("mfrac") != null; }
		public bool pub_Prop_Table_Active() { return Ancestor("mtable") != null; }
		public bool pub_Prop_Fenced_Active() { return Ancestor("mfenced") != null; }
		public bool pub_Prop_Action_Active() { return Ancestor("maction") != null; }
		public bool pub_Prop_Style_Active() { return Targets().Count > 0; }

		public void pub_Copy()
		{
			if(m_Caret != m_Anchor)
			{
				XmlElement _math = m_Doc.CreateElement("math", m_Doc.DocumentElement.NamespaceURI);
				foreach(XmlNode _n in Selected())
				{
					_math.AppendChild(_n.CloneNode(true));
				}
				Clipboard.SetText(Encode(_math.OuterXml, MC_EntityHandling_Clipboard));
			}
		}

		public void pub_Cut()
		{
			pub_Copy();
			Delete(false);
		}

		public void pub_Paste()
		{
			string _text = Clipboard.GetText();
			if(_text.Length > 0)
			{
				pub_Insert_MathML(_text, false);
			}
		}

		/// <summary>
		/// Deletes the selection, or else the node after the caret.
		/// </summary>
		public void pub_Delete()
		{
			Delete(false);
		}

		public void pub_SelectAll()
		{
			m_Container = m_Doc.DocumentElement;
			m_Anchor = 0;
			m_Caret = m_Container.ChildNodes.Count;
			Changed();
		}

		public void pub_Undo()
		{
			Restore(m_Undo, m_Redo);
		}

		public void pub_Redo()
		{
			Restore(m_Redo, m_Undo);
		}

		public void pub_SetStyle_Bold() { Variant(true); }
		public void pub_SetStyle_Italic() { Variant(false); }
		public void pub_SetStyle_Color(string color) { Style(delegate(XmlElement e) { e.SetAttribute("mathcolor", color); }); }
		public void pub_SetStyle_Backgroundcolor(string color) { Style(delegate(XmlElement e) { e.SetAttribute("mathbackground", color); }); }
		public void pub_SetStyleRelativeFontSize(int percent) { Style(delegate(XmlElement e) { e.SetAttribute("mathsize", percent + "%"); }); }

		/// <summary>
		/// Flips stretchy on the operators in the selection, or in the node before the caret.
		/// </summary>
		public void pub_ToggleStretchy()
		{
			Style(delegate(XmlElement e)
			{
				foreach(XmlElement _mo in e.SelectNodes("descendant-or-self::*[local-name()='mo']"))
				{
					_mo.SetAttribute("stretchy", _mo.GetAttribute("stretchy") == "true" ? "false" : "true");
				}
			});
		}

		public float pub_RootNode_GetFontSize()
		{
			string _size = m_Doc.DocumentElement.GetAttribute("mathsize");
			return _size.EndsWith("pt") ? float.Parse(_size.Substring(0, _size.Length - 2), System.Globalization.CultureInfo.InvariantCulture) : m_FontSize;
		}

		public void pub_RootNode_SetFontSize(float fontSize)
		{
			Edit(delegate { m_Doc.DocumentElement.SetAttribute("mathsize", fontSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "pt"); });
		}

		public void pub_SetDisplayStyle(bool displayStyle)
		{
			Edit(delegate { m_Doc.DocumentElement.SetAttribute("display", displayStyle ? "block" : "inline"); });
		}

		public void pub_ZoomIn()
		{
			m_Zoom *= 1.25f;
			Redraw();
		}

		public void pub_ZoomOut()
		{
			m_Zoom /= 1.25f;
			Redraw();
		}

		public void pub_ScrollToCaret()
		{
			AutoScrollPosition = new Point(Math.Max(0, m_CaretRect.X - ClientSize.Width / 2), 0);
		}

		public void pub_GreekModeOff()
		{
			m_GreekMode = false;
		}
		#endregion

		#region Dialogs
		public void pub_InsertMatrixDialog()
		{
			NumericUpDown _rows = new NumericUpDown { Minimum = 1, Maximum = 20, Value = 2 };
			NumericUpDown _cols = new NumericUpDown { Minimum = 1, Maximum = 20, Value = 2 };
			FlowLayoutPanel _panel = new FlowLayoutPanel();
			_panel.Controls.AddRange(new Control[] { new Label { Text = "Rows" }, _rows, new Label { Text = "Columns" }, _cols });
			if(Ask("Insert matrix", _panel))
			{
				pub_InsertMatrix((int)_rows.Value, (int)_cols.Value);
			}
		}

		/// <summary>
		/// Edits the attributes of the fraction, table, fenced or action element around the caret.
		/// </summary>
		public void pub_ShowPropertiesDialog()
		{
			foreach(string _name in s_Properties.Keys)
			{
				XmlElement _e = Ancestor(_name);
				if(_e != null)
				{
					EditAttributes("Properties", new List<XmlElement> { _e }, s_Properties[_name]);
					return;
				}
			}
		}

		public void pub_ShowStyleDialog()
		{
			List<XmlElement> _targets = Targets();
			if(_targets.Count > 0)
			{
				EditAttributes("Style", _targets, "mathvariant mathcolor mathbackground mathsize");
			}
		}

		public void pub_InsertEntity_Open_OperatorDictionary_Dialog()
		{
			if(PickEntity("Operators", GreekCount, s_Order.Count, ref m_LastOperator))
			{
				pub_InsertEntity_Operator(m_LastOperator, false);
			}
		}

		public void pub_InsertEntity_Open_IdentifierDictionary_Dialog()
		{
			if(PickEntity("Identifiers", 0, GreekCount, ref m_LastIdentifier))
			{
				pub_InsertEntity_Identifier(m_LastIdentifier, true, false);
			}
		}

		/// <summary>
		/// The dictionary dialogs' settings are the entity last chosen in each.
		/// </summary>
		public void pub_dialog_Dictionary_SaveSettings(string folder)
		{
			File.WriteAllLines(Path.Combine(folder, "MathMLDictionary.txt"), new string[] { m_LastOperator, m_LastIdentifier });
		}

		public void pub_dialog_Dictionary_LoadSettings(string folder)
		{
			string[] _lines = File.ReadAllLines(Path.Combine(folder, "MathMLDictionary.txt"));
			m_LastOperator = _lines[0];
			m_LastIdentifier = _lines[1];
		}

		private bool PickEntity(string title, int from, int to, ref string last)
		{
			ListBox _list = new ListBox();
			for(int _i = from; _i < to; _i++)
			{
				_list.Items.Add(s_Order[_i] + "  " + s_Names[s_Order[_i]]);
			}
			_list.SelectedIndex = Math.Max(-1, s_Order.IndexOf(last) - from);
			if(!Ask(title, _list) || _list.SelectedIndex < 0)
			{
				return false;
			}
			last = s_Order[from + _list.SelectedIndex];
			return true;
		}

		/// <summary>
		/// Shows name=value lines for the given attribute names and those already set; an empty value removes one.
		/// </summary>
		private void EditAttributes(string title, List<XmlElement> targets, string names)
		{
			List<string> _lines = new List<string>();
			foreach(string _name in names.Split(' '))
			{
				_lines.Add(_name + "=" + targets[0].GetAttribute(_name));
			}
			foreach(XmlAttribute _a in targets[0].Attributes)
			{
				if(!(" " + names + " ").Contains(" " + _a.Name + " ") && _a.Name != "xmlns")
				{
					_lines.Add(_a.Name + "=" + _a.Value);
				}
			}
			TextBox _box = new TextBox { Multiline = true, Lines = _lines.ToArray() };
			if(Ask(title, _box))
			{
				Edit(delegate
				{
					foreach(string _line in _box.Lines)
					{
						int _eq = _line.IndexOf('=');
						foreach(XmlElement _e in targets)
						{
							if(_eq > 0 && _line.Substring(_eq + 1).Trim().Length > 0)
							{
								_e.SetAttribute(_line.Substring(0, _eq).Trim(), _line.Substring(_eq + 1).Trim());
							}
							else if(_eq > 0)
							{
								_e.RemoveAttribute(_line.Substring(0, _eq).Trim());
							}
						}
					}
				});
			}
		}

		private static bool Ask(string title, Control body)
		{
			using(Form _form = new Form())
			{
				Button _ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
				body.Dock = DockStyle.Fill;
				_form.Text = title;
				_form.Size = new Size(320, 260);
				_form.StartPosition = FormStartPosition.CenterParent;
				_form.MinimizeBox = _form.MaximizeBox = false;
				_form.Controls.Add(body);
				_form.Controls.Add(_ok);
				_form.AcceptButton = _ok;
				return _form.ShowDialog() == DialogResult.OK;
			}
		}

		/// <summary>
		/// Asks whether to save unsaved changes, when the built-in dialog is on. False means cancel.
		/// </summary>
		private bool SaveChangesDialog()
		{
			if(!MC_UnsavedChanges || !MC_Enable_BuiltIn_SaveChangesDialog)
			{
				return true;
			}
			switch(MessageBox.Show("Save changes?", "MathML", MessageBoxButtons.YesNoCancel))
			{
				case DialogResult.Yes:
					return pub_Save2();
				case DialogResult.No:
					return true;
			}
			return false;
		}
		#endregion

		#region Keyboard, mouse, focus and painting
		protected override bool IsInputKey(Keys keyData)
		{
			return true;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if(e.Control && MC_EnableDefaultKeyboardShortcuts)
			{
				switch(e.KeyCode)
				{
					case Keys.Z: pub_Undo(); break;
					case Keys.Y: pub_Redo(); break;
					case Keys.C: pub_Copy(); break;
					case Keys.X: pub_Cut(); break;
					case Keys.V: pub_Paste(); break;
					case Keys.A: pub_SelectAll(); break;
				}
			}
			if(e.Control && e.KeyCode == Keys.G && MC_EnableGreekModeKeyboardShortcut)
			{
				m_GreekMode = true;
			}
			switch(e.KeyCode)
			{
				case Keys.Left: MoveCaret(m_Caret - 1, e.Shift); break;
				case Keys.Right: MoveCaret(m_Caret + 1, e.Shift); break;
				case Keys.Tab: NextSlot(); break;
				case Keys.Back: Delete(true); break;
				case Keys.Delete: Delete(false); break;
			}
			base.OnKeyDown(e);
		}

		/// <summary>
		/// Digits go into a number, letters become identifiers and the rest operators; after Ctrl+G one letter
		/// becomes a Greek letter, and in text mode all go into the text.
		/// </summary>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			char _c = e.KeyChar;
			XmlElement _before = m_Caret > 0 && m_Caret == m_Anchor ? m_Container.ChildNodes[m_Caret - 1] as XmlElement : null;
			if(m_GreekMode && _c < 128 && char.IsLetter(_c))
			{
				m_GreekMode = false;
				_c = char.IsUpper(_c) ? GreekUpper[char.ToLower(_c) - 'a'] : Greek[_c - 'a'];
			}
			if(char.IsControl(_c) || _c == ' ' && !m_TextMode)
			{
				// Control characters come with keys that OnKeyDown handles; spaces only count in text.
			}
			else if(_before != null && (m_TextMode && _before.LocalName == "mtext" || (char.IsDigit(_c) || _c == '.') && _before.LocalName == "mn"))
			{
				Edit(delegate { _before.InnerText += _c; });
			}
			else if(char.IsDigit(_c))
			{
				Insert("<mn>" + _c + "</mn>");
			}
			else if(char.IsLetter(_c))
			{
				Insert("<mi>" + _c + "</mi>");
			}
			else
			{
				int _close = "([{".IndexOf(_c);
				Insert(Operator(SecurityElement.Escape(_c.ToString()), "") + (_close >= 0 && MC_EnableInsertClosingBrackets ? Operator(")]}"[_close].ToString(), "") : ""));
				if(_close >= 0 && MC_EnableInsertClosingBrackets)
				{
					MoveCaret(m_Caret - 1, false);
				}
			}
			base.OnKeyPress(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			Focus();
			if(e.Button == MouseButtons.Right && MC_UseDefaultContextMenu)
			{
				m_Menu.Show(this, e.Location);
			}
			if(Event_MouseDown != null)
			{
				Event_MouseDown(this, e);
			}
			base.OnMouseDown(e);
		}

		protected override void OnGotFocus(EventArgs e)
		{
			Raise(Event_OnGotFocus, new EditorEventArgs());
			base.OnGotFocus(e);
		}

		protected override void OnLostFocus(EventArgs e)
		{
			Raise(Event_OnLostFocus, new EditorEventArgs());
			base.OnLostFocus(e);
		}

		protected override void OnScroll(ScrollEventArgs se)
		{
			base.OnScroll(se);
			Raise(Event_OnScroll, new EditorEventArgs());
		}

		protected override void OnDragEnter(DragEventArgs e)
		{
			e.Effect = e.Data.GetDataPresent(DataFormats.Text) ? DragDropEffects.Copy : DragDropEffects.None;
			base.OnDragEnter(e);
		}

		/// <summary>
		/// Dropped text is inserted as MathML at the caret.
		/// </summary>
		protected override void OnDragDrop(DragEventArgs e)
		{
			string _text = (string)e.Data.GetData(DataFormats.Text);
			pub_Insert_MathML(_text, false);
			Raise(Event_OnDragDrop, new EditorEventArgs { Text = _text });
			base.OnDragDrop(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			e.Graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
			e.Graphics.FillRectangle(Brushes.LightSkyBlue, m_Selection);
			using(Font _font = DisplayFont())
			using(SolidBrush _brush = new SolidBrush(ForeColor))
			{
				e.Graphics.DrawString(m_Text, _font, _brush, Pad, Pad, StringFormat.GenericTypographic);
			}
			e.Graphics.FillRectangle(Brushes.Black, m_CaretRect);
		}
		#endregion

		#region Editing helpers
		private void SetDocument(XmlDocument doc)
		{
			m_Doc = doc;
			m_Container = doc.DocumentElement;
			m_Caret = m_Anchor = m_Container.ChildNodes.Count;
			m_Undo.Clear();
			m_Redo.Clear();
			MC_UnsavedChanges = false;
			Changed();
		}

		private void SetFileName(string fileName)
		{
			if(fileName != m_FileName)
			{
				m_FileName = fileName;
				Raise(Event_OnFileName_Changed, new EditorEventArgs());
			}
		}

		/// <summary>
		/// Inserts MathML elements written without namespace; a template takes the selection into its first empty row.
		/// </summary>
		private void Insert(string xml)
		{
			InsertNodes(LoadMathML("<math xmlns='" + m_Doc.DocumentElement.NamespaceURI + "'>" + xml + "</math>").DocumentElement, true);
		}

		/// <summary>
		/// Puts the children of math at the caret, in place of the selection; with wrap, the selection moves into the
		/// first empty row of what is inserted. The caret goes to the next empty row, or else after the inserted nodes.
		/// </summary>
		private void InsertNodes(XmlElement math, bool wrap)
		{
			m_TextMode = false;
			Edit(delegate
			{
				List<XmlNode> _selected = Selected();
				List<XmlNode> _inserted = new List<XmlNode>();
				m_Caret = m_Anchor = Math.Min(m_Caret, m_Anchor);
				foreach(XmlNode _n in _selected)
				{
					m_Container.RemoveChild(_n);
				}
				foreach(XmlNode _n in math.ChildNodes)
				{
					XmlElement _e = (XmlElement)m_Doc.ImportNode(_n, true);
					// selectRight marks a node the caret goes to the right of, which is where it goes anyway.
					_e.RemoveAttribute("selectRight");
					m_Container.InsertBefore(_e, m_Caret < m_Container.ChildNodes.Count ? m_Container.ChildNodes[m_Caret] : null);
					_inserted.Add(_e);
					m_Caret++;
				}
				m_Anchor = m_Caret;
				XmlElement _slot = EmptyRow(_inserted);
				if(_slot != null && wrap && _selected.Count > 0)
				{
					foreach(XmlNode _n in _selected)
					{
						_slot.AppendChild(_n);
					}
					_slot = EmptyRow(_inserted) ?? _slot;
				}
				if(_slot != null)
				{
					m_Container = _slot;
					m_Caret = m_Anchor = _slot.ChildNodes.Count;
				}
			});
		}

		/// <summary>
		/// Wraps the selection, or else the node before the caret, into the first row of a template.
		/// </summary>
		private void Command(string xml)
		{
			if(m_Caret == m_Anchor && m_Caret > 0)
			{
				m_Anchor = m_Caret - 1;
			}
			Insert(xml);
		}

		/// <summary>
		/// Deletes the selection, or else the node before or after the caret; in text mode a backspace deletes the
		/// text's last character.
		/// </summary>
		private void Delete(bool before)
		{
			XmlElement _text = m_TextMode && m_Caret > 0 ? m_Container.ChildNodes[m_Caret - 1] as XmlElement : null;
			if(before && _text != null && _text.InnerText.Length > 0)
			{
				Edit(delegate { _text.InnerText = _text.InnerText.Substring(0, _text.InnerText.Length - 1); });
				return;
			}
			if(m_Caret == m_Anchor)
			{
				int _i = before ? m_Caret - 1 : m_Caret;
				if(_i < 0 || _i >= m_Container.ChildNodes.Count)
				{
					return;
				}
				m_Anchor = _i;
				m_Caret = _i + 1;
			}
			Edit(delegate
			{
				foreach(XmlNode _n in Selected())
				{
					m_Container.RemoveChild(_n);
				}
				m_Caret = m_Anchor = Math.Min(m_Caret, m_Anchor);
			});
		}

		/// <summary>
		/// Keeps the document before a change for undo, then marks it unsaved and tells the listeners.
		/// </summary>
		private void Edit(MethodInvoker change)
		{
			m_Undo.Add(Snapshot());
			while(m_Undo.Count > Math.Max(0, MC_MaxUndoLevel))
			{
				m_Undo.RemoveAt(0);
			}
			m_Redo.Clear();
			change();
			MC_UnsavedChanges = true;
			Changed();
		}

		/// <summary>
		/// The caret's path (the child index of each row from the root down, then the caret index) and the document.
		/// </summary>
		private string Snapshot()
		{
			string _path = m_Caret.ToString();
			for(XmlNode _n = m_Container; _n != m_Doc.DocumentElement; _n = _n.ParentNode)
			{
				_path = IndexOf(_n) + " " + _path;
			}
			return _path + "\n" + m_Doc.DocumentElement.OuterXml;
		}

		private void Restore(List<string> from, List<string> to)
		{
			if(from.Count > 0)
			{
				to.Add(Snapshot());
				string _snapshot = from[from.Count - 1];
				from.RemoveAt(from.Count - 1);
				string[] _path = _snapshot.Substring(0, _snapshot.IndexOf('\n')).Split(' ');
				m_Doc = LoadMathML(_snapshot.Substring(_snapshot.IndexOf('\n') + 1));
				m_Container = m_Doc.DocumentElement;
				for(int _i = 0; _i < _path.Length - 1; _i++)
				{
					m_Container = (XmlElement)m_Container.ChildNodes[int.Parse(_path[_i])];
				}
				m_Caret = m_Anchor = int.Parse(_path[_path.Length - 1]);
				MC_UnsavedChanges = true;
				Changed();
			}
		}

		private void Style(Action<XmlElement> change)
		{
			List<XmlElement> _targets = Targets();
			if(_targets.Count > 0)
			{
				Edit(delegate { _targets.ForEach(change); });
			}
		}

		private void Variant(bool bold)
		{
			Style(delegate(XmlElement e)
			{
				string _v = e.GetAttribute("mathvariant");
				bool _bold = _v.StartsWith("bold") ^ bold;
				bool _italic = _v.EndsWith("italic") ^ !bold;
				e.SetAttribute("mathvariant", _bold ? (_italic ? "bold-italic" : "bold") : (_italic ? "italic" : "normal"));
			});
		}

		private void MoveCaret(int caret, bool extend)
		{
			if((caret < 0 || caret > m_Container.ChildNodes.Count) && m_Container != m_Doc.DocumentElement)
			{
				// Leaving a row at either end goes to the row around it, before or after the element left.
				XmlNode _child = m_Container;
				while(!IsRow(_child.ParentNode))
				{
					_child = _child.ParentNode;
				}
				m_Container = (XmlElement)_child.ParentNode;
				caret = IndexOf(_child) + (caret < 0 ? 0 : 1);
				extend = false;
			}
			m_Caret = Math.Max(0, Math.Min(caret, m_Container.ChildNodes.Count));
			if(!extend)
			{
				m_Anchor = m_Caret;
			}
			m_TextMode = false;
			Changed();
		}

		/// <summary>
		/// Moves the caret to the end of the next row in document order, and from the last back to the first.
		/// </summary>
		private void NextSlot()
		{
			List<XmlElement> _rows = new List<XmlElement>();
			foreach(XmlElement _e in m_Doc.GetElementsByTagName("*"))
			{
				if(IsRow(_e))
				{
					_rows.Add(_e);
				}
			}
			m_Container = _rows[(_rows.IndexOf(m_Container) + 1) % _rows.Count];
			MoveCaret(m_Container.ChildNodes.Count, false);
		}

		private List<XmlNode> Selected()
		{
			List<XmlNode> _nodes = new List<XmlNode>();
			for(int _i = Math.Min(m_Caret, m_Anchor); _i < Math.Max(m_Caret, m_Anchor); _i++)
			{
				_nodes.Add(m_Container.ChildNodes[_i]);
			}
			return _nodes;
		}

		/// <summary>
		/// What styles apply to: the selected elements, or else the element before the caret.
		/// </summary>
		private List<XmlElement> Targets()
		{
			List<XmlElement> _targets = new List<XmlElement>();
			foreach(XmlNode _n in m_Caret == m_Anchor && m_Caret > 0 ? new List<XmlNode> { m_Container.ChildNodes[m_Caret - 1] } : Selected())
			{
				if(_n is XmlElement)
				{
					_targets.Add((XmlElement)_n);
				}
			}
			return _targets;
		}

		private XmlNode Current()
		{
			List<XmlElement> _targets = Targets();
			return _targets.Count > 0 ? _targets[0] : m_Container;
		}

		private XmlElement Ancestor(string name)
		{
			for(XmlNode _n = Current(); _n is XmlElement; _n = _n.ParentNode)
			{
				if(_n.LocalName == name)
				{
					return (XmlElement)_n;
				}
			}
			return null;
		}

		private static XmlElement EmptyRow(System.Collections.IEnumerable nodes)
		{
			foreach(XmlNode _n in nodes)
			{
				if(IsRow(_n) && !_n.HasChildNodes)
				{
					return (XmlElement)_n;
				}
				XmlElement _row = EmptyRow(_n.ChildNodes);
				if(_row != null)
				{
					return _row;
				}
			}
			return null;
		}

		private static bool IsRow(XmlNode node)
		{
			return node is XmlElement && Rows.Contains(" " + node.LocalName + " ");
		}

		private static int IndexOf(XmlNode node)
		{
			int _i = 0;
			for(XmlNode _n = node.PreviousSibling; _n != null; _n = _n.PreviousSibling)
			{
				_i++;
			}
			return _i;
		}

		/// <summary>
		/// An operator; bracket characters get stretchy when MC_EnableStretchyBrackets is on.
		/// </summary>
		private string Operator(string text, string attributes)
		{
			bool _bracket = text.Length == 1 && "()[]{}|\u2308\u2309\u230A\u230B".Contains(text);
			return "<mo" + attributes + (_bracket && MC_EnableStretchyBrackets ? " stretchy='true'" : "") + ">" + text + "</mo>";
		}

		/// <summary>
		/// The character of an entity name, escaped for XML: from the table, else an HTML entity, else the name itself.
		/// </summary>
		private static string Ent(string name)
		{
			string _c;
			if(!s_Names.TryGetValue(name, out _c))
			{
				_c = WebUtility.HtmlDecode("&" + name + ";");
				if(_c == "&" + name + ";")
				{
					_c = name;
				}
			}
			return SecurityElement.Escape(_c);
		}

		/// <summary>
		/// Loads XML whose entity references are replaced by their characters first, since no DTD is read.
		/// </summary>
		private static XmlDocument LoadMathML(string xml)
		{
			XmlDocument _doc = new XmlDocument();
			_doc.XmlResolver = null;
			_doc.LoadXml(Regex.Replace(xml, "&([A-Za-z][A-Za-z0-9]*);", delegate(Match m)
			{
				string _c;
				return s_Names.TryGetValue(m.Groups[1].Value, out _c) ? SecurityElement.Escape(_c) : SecurityElement.Escape(WebUtility.HtmlDecode(m.Value));
			}));
			return _doc;
		}

		/// <summary>
		/// Loads a math document; a parse error, another root or (with validate) an unknown element raises
		/// Event_OnValidationError and gives null.
		/// </summary>
		private XmlDocument Parse(string xml, bool validate)
		{
			try
			{
				XmlDocument _doc = LoadMathML(xml);
				if(_doc.DocumentElement.LocalName != "math")
				{
					throw new XmlException("The root element is not math.", null, 1, 2);
				}
				foreach(XmlElement _e in _doc.GetElementsByTagName("*"))
				{
					if(validate && !Known.Contains(" " + _e.LocalName + " "))
					{
						throw new XmlException("Unknown MathML element " + _e.LocalName + ".", null, 1, 1);
					}
				}
				return _doc;
			}
			catch(XmlException ex)
			{
				Raise(Event_OnValidationError, new EditorEventArgs { ErrorMessage = ex.Message, ErrorLine = ex.LineNumber, ErrorPos = ex.LinePosition });
				return null;
			}
		}

		private static string Encode(string xml, int entityHandling)
		{
			StringBuilder _sb = new StringBuilder();
			foreach(char _c in xml)
			{
				string _name;
				if(_c < 128)
				{
					_sb.Append(_c);
				}
				else if(entityHandling == 0 && s_Chars.TryGetValue(_c, out _name))
				{
					_sb.Append('&').Append(_name).Append(';');
				}
				else
				{
					_sb.AppendFormat("&#x{0:X};", (int)_c);
				}
			}
			return _sb.ToString();
		}

		private void Raise(EventHandler handler, EditorEventArgs e)
		{
			if(handler != null)
			{
				handler(this, e);
			}
		}

		/// <summary>
		/// Redraws and tells the wrapper about the caret, the selection, the undo state and the node at the caret.
		/// </summary>
		private void Changed()
		{
			Redraw();
			XmlNode _current = Current();
			string _size = _current is XmlElement ? ((XmlElement)_current).GetAttribute("mathsize") : "";
			Raise(Event_OnUndoRedoStackChanged, new EditorEventArgs());
			Raise(Event_OnCaretChanged, new EditorEventArgs());
			Raise(Event_OnSelectionChanged, new EditorEventArgs { SelectionState = m_Caret == m_Anchor ? 0 : 1 });
			Raise(Event_OnTypeInfo, new EditorEventArgs { TypeInfo = _current.LocalName });
			Raise(Event_OnUpdateToolbar, new EditorEventArgs { FontSize = _size.EndsWith("%") ? _size.TrimEnd('%') : "100" });
		}
		#endregion

		#region Text and drawing
		/// <summary>
		/// The document as one line: as LaTeX, or as text with Mark0/Mark1 at the ends of the selection in the
		/// caret's row and a box for each empty row.
		/// </summary>
		private string Linear(XmlNode node, bool latex)
		{
			XmlElement _e = node as XmlElement;
			if(_e == null)
			{
				return "";
			}
			if(_e.LocalName == "mspace")
			{
				return latex ? "\\ " : " ";
			}
			if(latex && _e.LocalName == "mtext")
			{
				return "\\text{" + _e.InnerText + "}";
			}
			if(Tokens.Contains(" " + _e.LocalName + " "))
			{
				StringBuilder _sb = new StringBuilder();
				foreach(char _c in _e.InnerText)
				{
					string _cmd;
					_sb.Append(latex && s_Latex.TryGetValue(_c, out _cmd) ? _cmd + " " : _c.ToString());
				}
				return _sb.ToString();
			}
			List<string> _parts = new List<string>();
			for(int _i = 0; _i <= _e.ChildNodes.Count; _i++)
			{
				if(!latex && _e == m_Container && _i == Math.Min(m_Caret, m_Anchor))
				{
					_parts.Add(Mark0.ToString());
				}
				if(!latex && _e == m_Container && _i == Math.Max(m_Caret, m_Anchor) && m_Caret != m_Anchor)
				{
					_parts.Add(Mark1.ToString());
				}
				if(_i < _e.ChildNodes.Count)
				{
					_parts.Add(Linear(_e.ChildNodes[_i], latex));
				}
			}
			if(!latex && IsRow(_e) && !_e.HasChildNodes && _e != m_Doc.DocumentElement)
			{
				_parts.Add("\u25A1");
			}
			string _row = string.Join(_e.LocalName == "mtable" ? (latex ? " \\\\ " : "; ") : _e.LocalName == "mtr" ? (latex ? " & " : ", ") : "", _parts.ToArray());
			if(_e.LocalName == "mfenced")
			{
				return (latex ? "\\left" : "") + Attribute(_e, "open", "(") + _row + (latex ? "\\right" : "") + Attribute(_e, "close", ")");
			}
			string[] _formats;
			if(!s_Layout.TryGetValue(_e.LocalName, out _formats))
			{
				return _row;
			}
			return Regex.Replace(_formats[latex ? 1 : 0], "#(\\d)", delegate(Match m)
			{
				int _n = m.Groups[1].Value[0] - '0';
				string _s = _n == 0 ? _row : _n <= _e.ChildNodes.Count ? Linear(_e.ChildNodes[_n - 1], latex) : "";
				return latex || _n == 0 || _s.Replace(Mark0.ToString(), "").Replace(Mark1.ToString(), "").Length <= 1 ? _s : "(" + _s + ")";
			});
		}

		private static string Attribute(XmlElement e, string name, string byDefault)
		{
			return e.HasAttribute(name) ? e.GetAttribute(name) : byDefault;
		}

		/// <summary>
		/// Lays out the text, the selection and the caret, and the scroll size, then repaints.
		/// </summary>
		private void Redraw()
		{
			string _s = Linear(m_Doc.DocumentElement, false);
			int _lo = _s.IndexOf(Mark0);
			_s = _s.Remove(_lo, 1);
			int _hi = _s.IndexOf(Mark1);
			if(_hi < 0)
			{
				_hi = _lo;
			}
			else
			{
				_s = _s.Remove(_hi, 1);
			}
			m_Text = _s;
			using(Font _font = DisplayFont())
			{
				float _x0 = Pad + TextWidth(_s.Substring(0, _lo), _font);
				float _x1 = Pad + TextWidth(_s.Substring(0, _hi), _font);
				int _height = (int)Math.Ceiling(_font.GetHeight(s_Measure));
				m_Selection = new RectangleF(_x0, Pad, _x1 - _x0, _height);
				m_CaretRect = new Rectangle((int)(m_Caret >= m_Anchor ? _x1 : _x0), Pad, 1, _height);
				AutoScrollMinSize = new Size((int)TextWidth(_s, _font) + 2 * Pad, _height + 2 * Pad);
			}
			Invalidate();
		}

		private Font DisplayFont()
		{
			return MakeFont(pub_RootNode_GetFontSize() * m_Zoom, FontStyle.Regular, 96);
		}

		private string ReText(string mathML, ref string error)
		{
			try
			{
				return Linear(LoadMathML(mathML).DocumentElement, false);
			}
			catch(XmlException ex)
			{
				error = ex.Message;
				return "";
			}
		}

		private static FontStyle ReStyle(bool bold, bool italic)
		{
			return (bold ? FontStyle.Bold : FontStyle.Regular) | (italic ? FontStyle.Italic : FontStyle.Regular);
		}

		/// <summary>
		/// A font of the given size in points at the given resolution.
		/// </summary>
		private static Font MakeFont(float points, FontStyle style, float dpi)
		{
			return new Font(FontFamily.GenericSerif, points * dpi / 72f, style, GraphicsUnit.Pixel);
		}

		private static float TextWidth(string text, Font font)
		{
			return s_Measure.MeasureString(text, font, PointF.Empty, StringFormat.GenericTypographic).Width;
		}

		private static Size Measure(string text, Font font, ref int baseline)
		{
			baseline = Pad + (int)Math.Round(font.Size * font.FontFamily.GetCellAscent(font.Style) / font.FontFamily.GetEmHeight(font.Style));
			return new Size((int)Math.Ceiling(TextWidth(text, font)) + 2 * Pad, (int)Math.Ceiling(font.GetHeight(s_Measure)) + 2 * Pad);
		}

		private static void Draw(Graphics g, string text, Font font, Rectangle rect, Color foreColor, Color backColor)
		{
			using(SolidBrush _back = new SolidBrush(backColor))
			using(SolidBrush _fore = new SolidBrush(foreColor))
			{
				g.FillRectangle(_back, rect);
				g.DrawString(text, font, _fore, rect.X + Pad, rect.Y + Pad, StringFormat.GenericTypographic);
			}
		}

		private static Bitmap Render(string text, Font font, Color foreColor, Color backColor, PixelFormat pixelFormat, int dpi, ref int baseline)
		{
			Size _size = Measure(text, font, ref baseline);
			Bitmap _bmp = new Bitmap(_size.Width, _size.Height, pixelFormat);
			_bmp.SetResolution(dpi, dpi);
			using(Graphics _g = Graphics.FromImage(_bmp))
			{
				Draw(_g, text, font, new Rectangle(Point.Empty, _size), foreColor, backColor);
			}
			return _bmp;
		}
		#endregion
	}
}

/*
 * Identifies each toolbar command the MathML control can raise, from symbol and template insertion
 * to file, edit, format and zoom commands.
 */
using System.Windows.Forms;

using Garlanix.ToolbarLib;
using Garlanix.Shared.ApplicationScope;

namespace Garlanix.Shared.UI.MathMLControl
{
    internal enum enum_ToolbarAction
    {
        none,
        /// <summary>
        /// Symbol_Operator is pinned to 3, so 1 and 2 name no action and the following members
        /// count up from there: Symbol_Operator_Bold is 4 and Template_Fraction is 7.
        /// </summary>
        Symbol_Operator = 3, Symbol_Operator_Bold, Symbol_Identifier, Symbol_Identifier_Normal,
        Template_Fraction, Template_Fraction_Bevelled,
        Template_Root, Template_SquareRoot,
        Template_SubScript, Template_SupScript, Template_SubSupScript,
        Template_OverScript, Template_UnderScript, Template_UnderOverScript,
        Template_SubPreScript, Template_SupPreScript, Template_SubSupPreScript,
        Template_PairOfBrackets,
        Template_Matrix_21, Template_Matrix_22,
        Template_Matrix_31, Template_Matrix_33,
        Template_Matrix_41, Template_Matrix_44,
        Template_Stretchy_OverScript,
        Template_Stretchy_UnderScript,
        Template_SupScript_Prime,
        Template_Stretchy_Base_OverScript,
        Template_Stretchy_Base_UnderScript,
        Template_Stretchy_Base_UnderOverScript,
        BigSymbol,
        BigSymbol_UnderScript_Limits,
        BigSymbol_UnderOverScript_Limits,
        BigSymbol_SubScript_Limits,
        BigSymbol_SubSupScript_Limits,
        Command_SupScript,
        Command_SubScript,
        Command_SubSupScript,
        Dialog_InsertOperator, Dialog_InsertSymbol, Dialog_InsertMatrix,
        /// <summary>
        /// File_New is pinned to 50; counting on from 7, Dialog_InsertMatrix ends at 43, so 44 to
        /// 49 stay unused and values from 50 up are the document, editing and formatting commands.
        /// </summary>
        File_New = 50, File_Open, File_Save,
        Edit_Cut, Edit_Copy, Edit_Paste, Edit_Undo, Edit_Redo,
        Format_Color, Format_BackgroundColor, Format_Bold, Format_Italic, Format_FontSize,
        InsertSpace, ZoomIn, ZoomOut,
    }
}

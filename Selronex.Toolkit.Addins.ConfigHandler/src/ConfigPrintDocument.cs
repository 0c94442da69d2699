/*
 * Printable document, derived from PrintDocument, for a list of configuration data sections. It
 * keeps three fonts, left and right string formats, and the measured sizes of title, header, name,
 * value, units and footer text. It also keeps paging state: the current section, line and page
 * number, whether a header was printed, and whether more pages remain.
 */
#region Using Directives

using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using Selronex.Toolkit.Addins.ConfigHandler;

#endregion Using Directives

internal class ConfigPrintDocument : PrintDocument
{
    #region Private Members

    private readonly Font r_headerFont;
    private readonly Font r_bodyFont;
    private readonly Font r_smallFont;
    private float m_lineHeight;
    private bool m_hasMorePages;
    private bool m_headerPrinted;
    private readonly string r_title;
    private int m_currentSection;
    private int m_currentLine;
    private int m_pageNumber;
    /// <summary>
    /// Layout constants for indent, padding and footer height, in the units of the page graphics.
    /// </summary>
    private const int kIndent = 24;
    private const int kPadding = 4;
    private const int kFooterHeight = 30;
    private SizeF m_titleSize;
    private SizeF m_headerSize;
    private SizeF m_nameSize;
    private SizeF m_valueSize;
    private SizeF m_unitsSize;
    private SizeF m_footerSize;
    private readonly StringFormat r_leftFormat;
    private readonly StringFormat r_rightFormat;
    /// <summary>
    /// Readonly, so this always refers to the list supplied at construction, though the list's
    /// contents can still change.
    /// </summary>
    private readonly IList<ConfigDataSection> r_sections;

    #endregion Private Members
}

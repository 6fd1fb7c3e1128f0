/*
 * Lists theme keys for ribbon source items as 36 adjacent pairs, each an ItemStyle key followed by
 * its ItemStyleBase key, grouped by the prefix before the underscore. Every pair starts on an even
 * implicit value, so even values are ItemStyle keys and odd values are ItemStyleBase keys, and
 * adding one unpaired key would upset that. The six prefixes share stems with StyleBase keys in
 * DiagramDesignerControlBaseThemeKeys, such as AutoSizeStyleBase and PageSizeStyleBase.
 */
using System.Resources;
namespace DevExpress.Garsator.Diagram.Themes {
    public enum DesignerControlSourceItemsThemeKeys {
        /// <summary>
        /// AutoSize_AutoSizeItemStyle is 0 and its base key is 1, and the AutoSize group takes
        /// values 0 to 5.
        /// </summary>
        AutoSize_AutoSizeItemStyle,
        AutoSize_AutoSizeItemStyleBase,
        AutoSize_FillItemStyle,
        AutoSize_FillItemStyleBase,
        AutoSize_NoneItemStyle,
        AutoSize_NoneItemStyleBase,
        /// <summary>
        /// The padding suffixes sort as text, so P12 to P32 come before P4 and P8, and this group
        /// spans values 6 to 19.
        /// </summary>
        ContainerHeaderPadding_P0ItemStyle,
        ContainerHeaderPadding_P0ItemStyleBase,
        ContainerHeaderPadding_P12ItemStyle,
        ContainerHeaderPadding_P12ItemStyleBase,
        ContainerHeaderPadding_P16ItemStyle,
        ContainerHeaderPadding_P16ItemStyleBase,
        ContainerHeaderPadding_P24ItemStyle,
        ContainerHeaderPadding_P24ItemStyleBase,
        ContainerHeaderPadding_P32ItemStyle,
        ContainerHeaderPadding_P32ItemStyleBase,
        ContainerHeaderPadding_P4ItemStyle,
        ContainerHeaderPadding_P4ItemStyleBase,
        ContainerHeaderPadding_P8ItemStyle,
        ContainerHeaderPadding_P8ItemStyleBase,
        /// <summary>
        /// These are the same seven paddings as the header group, at values 20 to 33.
        /// </summary>
        ContainerPadding_P0ItemStyle,
        ContainerPadding_P0ItemStyleBase,
        ContainerPadding_P12ItemStyle,
        ContainerPadding_P12ItemStyleBase,
        ContainerPadding_P16ItemStyle,
        ContainerPadding_P16ItemStyleBase,
        ContainerPadding_P24ItemStyle,
        ContainerPadding_P24ItemStyleBase,
        ContainerPadding_P32ItemStyle,
        ContainerPadding_P32ItemStyleBase,
        ContainerPadding_P4ItemStyle,
        ContainerPadding_P4ItemStyleBase,
        ContainerPadding_P8ItemStyle,
        ContainerPadding_P8ItemStyleBase,
        /// <summary>
        /// The seven scale entries take values 34 to 47 and are ordered as text rather than by
        /// size, so 1_5 precedes 1.
        /// </summary>
        ImageToolsSetImageScale_0_25ItemStyle,
        ImageToolsSetImageScale_0_25ItemStyleBase,
        ImageToolsSetImageScale_0_5ItemStyle,
        ImageToolsSetImageScale_0_5ItemStyleBase,
        ImageToolsSetImageScale_0_75ItemStyle,
        ImageToolsSetImageScale_0_75ItemStyleBase,
        ImageToolsSetImageScale_1_5ItemStyle,
        ImageToolsSetImageScale_1_5ItemStyleBase,
        ImageToolsSetImageScale_1ItemStyle,
        ImageToolsSetImageScale_1ItemStyleBase,
        ImageToolsSetImageScale_2ItemStyle,
        ImageToolsSetImageScale_2ItemStyleBase,
        ImageToolsSetImageScale_4ItemStyle,
        ImageToolsSetImageScale_4ItemStyleBase,
        /// <summary>
        /// The orientation keys take 48 to 51, and the page sizes that follow take 52 up to 71, the
        /// last value.
        /// </summary>
        PageOrientation_HorizontalItemStyle,
        PageOrientation_HorizontalItemStyleBase,
        PageOrientation_VerticalItemStyle,
        PageOrientation_VerticalItemStyleBase,
        PageSize_A3ItemStyle,
        PageSize_A3ItemStyleBase,
        PageSize_A4ItemStyle,
        PageSize_A4ItemStyleBase,
        PageSize_A5ItemStyle,
        PageSize_A5ItemStyleBase,
        PageSize_B4ItemStyle,
        PageSize_B4ItemStyleBase,
        PageSize_B5ItemStyle,
        PageSize_B5ItemStyleBase,
        PageSize_ExecutiveItemStyle,
        PageSize_ExecutiveItemStyleBase,
        PageSize_LegalItemStyle,
        PageSize_LegalItemStyleBase,
        PageSize_LetterItemStyle,
        PageSize_LetterItemStyleBase,
        PageSize_StatementItemStyle,
        PageSize_StatementItemStyleBase,
        PageSize_TabloidItemStyle,
        PageSize_TabloidItemStyleBase
    }
}

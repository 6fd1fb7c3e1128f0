// Stand-in for the code view's colour format map decorator (absent framework).
namespace DevExpress.Garsator.CodeView.ColorMaps {
    public interface IColorFormatMapDecorator : IColorFormatMap {
        IColorFormatMap DecoratedMap { get; }
    }
}

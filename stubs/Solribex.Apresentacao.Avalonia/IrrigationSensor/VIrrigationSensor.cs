// Stand-in for the maker's control library: the irrigation valves panel (a header and the list of active sensors).
using System.Collections;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Layout;

namespace Solribex.Apresentacao.Avalonia.IrrigationSensor;

public class VIrrigationSensor : Control
{
    public static readonly StyledProperty<string?> VHeaderTextProperty =
        AvaloniaProperty.Register<VIrrigationSensor, string?>(nameof(VHeaderText));
    public static readonly StyledProperty<IEnumerable?> VActiveIrrigationSensorsProperty =
        AvaloniaProperty.Register<VIrrigationSensor, IEnumerable?>(nameof(VActiveIrrigationSensors));

    public VIrrigationSensor()
    {
        var raiz = new StackPanel
        {
            Spacing = 4,
            Children =
            {
                new TextBlock { FontSize = 16, [!TextBlock.TextProperty] = this[!VHeaderTextProperty] },
                new ItemsControl
                {
                    ItemsPanel = new FuncTemplate<Panel?>(() => new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 }),
                    [!ItemsControl.ItemsSourceProperty] = this[!VActiveIrrigationSensorsProperty],
                },
            },
        };
        VisualChildren.Add(raiz);
        LogicalChildren.Add(raiz);
    }

    public string? VHeaderText { get => GetValue(VHeaderTextProperty); set => SetValue(VHeaderTextProperty, value); }

    public IEnumerable? VActiveIrrigationSensors
    {
        get => GetValue(VActiveIrrigationSensorsProperty);
        set => SetValue(VActiveIrrigationSensorsProperty, value);
    }
}

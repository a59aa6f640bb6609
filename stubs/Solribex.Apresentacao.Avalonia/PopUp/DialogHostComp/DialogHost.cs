// Stand-in for the maker's control library: shows a dialog (built from DialogContentTemplate) over its content.
using System.Windows.Input;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Templates;
using Avalonia.Layout;

namespace Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;

/// <summary>
/// OpenDialogCommand builds the dialog from DialogContentTemplate (its parameter is the template's data; without a
/// template the parameter itself is shown) and shows it centred over the content, on this control's Background, which
/// takes the pointer while the dialog is open. CloseDialogCommand hides it. Closed, the host lets the pointer through.
/// </summary>
public class DialogHost : ContentControl
{
    public static readonly StyledProperty<IDataTemplate?> DialogContentTemplateProperty =
        AvaloniaProperty.Register<DialogHost, IDataTemplate?>(nameof(DialogContentTemplate));

    private Border? camada;
    private ContentPresenter? dialogo;
    private object? conteudoDoDialogo;

    public DialogHost()
    {
        OpenDialogCommand = new Comando(Abrir);
        // closes after the pressing button has raised its Tapped
        CloseDialogCommand = new Comando(_ => global::Avalonia.Threading.Dispatcher.UIThread.Post(Fechar));
        Template = new FuncControlTemplate<DialogHost>((host, escopo) =>
        {
            dialogo = new ContentPresenter
            {
                HorizontalContentAlignment = HorizontalAlignment.Center,
                VerticalContentAlignment = VerticalAlignment.Center,
                Content = conteudoDoDialogo,
            };
            camada = new Border
            {
                IsVisible = conteudoDoDialogo is not null,
                Child = dialogo,
                [!Border.BackgroundProperty] = host[!BackgroundProperty],
            };
            return new Panel
            {
                Children =
                {
                    new ContentPresenter
                    {
                        Name = "PART_ContentPresenter",
                        [!ContentPresenter.ContentProperty] = host[!ContentProperty],
                        [!ContentPresenter.ContentTemplateProperty] = host[!ContentTemplateProperty],
                    }.RegisterInNameScope(escopo),
                    camada,
                },
            };
        });
    }

    public IDataTemplate? DialogContentTemplate
    {
        get => GetValue(DialogContentTemplateProperty);
        set => SetValue(DialogContentTemplateProperty, value);
    }

    public ICommand OpenDialogCommand { get; }

    public ICommand CloseDialogCommand { get; }

    private void Abrir(object? parametro)
    {
        conteudoDoDialogo = DialogContentTemplate?.Build(parametro) ?? parametro ?? new TextBlock();
        Mostrar();
    }

    private void Fechar()
    {
        conteudoDoDialogo = null;
        Mostrar();
    }

    private void Mostrar()
    {
        if (dialogo is not null) dialogo.Content = conteudoDoDialogo;
        if (camada is not null) camada.IsVisible = conteudoDoDialogo is not null;
    }

    private sealed class Comando(Action<object?> executar) : ICommand
    {
        public event EventHandler? CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object? parameter) => true;

        public void Execute(object? parameter) => executar(parameter);
    }
}

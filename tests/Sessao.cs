/*
 * Writes an optional JSON setup to a unique temporary file, composes a service provider over that
 * path with the spraying module's registration, and exposes resolved services for assertions.
 * Dispose releases the provider before deleting the file.
 */
using Microsoft.Extensions.DependencyInjection;
using Solribex.Maquina.Apresentacao;
using Solribex.Maquina.Apresentacao.ModeloApresentacao.GerenciarAplicativo.Aplicativos;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.DependencyInversion;
using Solribex.Presentation.View;

namespace AplicativoPulverizacaoTests;

/// <summary>The module loaded by the shell stand-in on a saved setup written for the test.</summary>
public sealed class Sessao : IDisposable
{
    /// <summary>
    /// Default controller types: one Veiculo entry valued 1 and two Pulverizacao entries valued 3
    /// and 5.
    /// </summary>
    public const string Controladores =
        """[{"IdentidadeTipoAplicacao":"Veiculo","Valor":1},{"IdentidadeTipoAplicacao":"Pulverizacao","Valor":3},{"IdentidadeTipoAplicacao":"Pulverizacao","Valor":5}]""";

    /// <summary>
    /// The GUID gives each session its own file, so parallel tests never share one.
    /// </summary>
    private readonly string caminho = Path.Combine(Path.GetTempPath(), $"pulverizacao-{Guid.NewGuid()}.json");

    public Sessao(string? setup)
    {
        // A null setup writes nothing, so composition receives a path with no file behind it.
        if (setup != null)
            File.WriteAllText(caminho, setup);
        Provider = Terminal.Compor(caminho, new PulverizacaoAplicativoModeloApresentacaoContainerRegistration());
    }

    public ServiceProvider Provider { get; }
    public AplicativoPulverizacao Aplicativo => Provider.GetRequiredService<AplicativoPulverizacao>();
    /// <summary>
    /// Resolved on each read, so it reflects the stack at that moment.
    /// </summary>
    public IReadOnlyList<(object Modelo, object? Entrada)> Pilha => Provider.GetRequiredService<NavigationController>().Pilha;
    public IReadOnlyList<(string Texto, string Titulo, EventLevel Nivel)> Dialogos => Provider.GetRequiredService<MessageDialog>().Mostradas;

    /// <summary>A setup with a device, the given identity (a JSON value) and controller types.</summary>
    public static string Setup(string identidade, string controladores = Controladores) =>
        $$"""{"DispositivoAplicativo":"Pulverizador 1","IdentidadeConfiguracaoAplicativoPulverizacao":{{identidade}},"IdentidadesTiposControlador":{{controladores}}}""";

    public void Dispose()
    {
        Provider.Dispose();
        // File.Delete does not throw for a missing file, so sessions without a setup dispose
        // cleanly.
        File.Delete(caminho);
    }
}

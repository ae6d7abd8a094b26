/*
 * Starts the spraying application on the navigation stack. Navegacao reloads the stored
 * configuration and pushes the one main screen that matches the configured variant.
 * ConfiguracaoManutencao pushes a carousel whose buttons open the flow, section and GPS setup
 * screens. Navegacao and the flow and section handlers first call LerConfiguracao, which reloads
 * the shared ModeloAplicativoPulverizacao and stops when no device is loaded, so their later reads
 * of the model see fresh state. Presenters come from injected factories and are created only when
 * a screen is pushed, so each push gets a new presenter; disposing the startup disposes the model.
 */
using Solribex.Maquina.Cadastro.ModeloAplicacao.DominioCapacidade.Aplicativos.Especificos;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioCapacidade.ModuloPulverizacao.ConfiguracaoAplicativos;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloLiquido.TiposControlador;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Navegacao;
using Solribex.Maquina.Controladores.ControladorLiquido.ModeloApresentacao;
using Solribex.Maquina.Apresentacao.ModeloApresentacao.GerenciarAplicativo.Aplicativos;
using Solribex.Presentation.View.UseCase;
using Solribex.Maquina.Apresentacao.ModeloApresentacao.GerenciarSessaoDoDispositivo;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloBase.TiposAplicacao;
using Solribex.Maquina.Apresentacao.ModeloApresentacao.GerenciarControladores;
using Solribex.Maquina.Apresentacao.ModeloApresentacao.GerenciarEletronica;
using Solribex.Validation;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Base;

/// <summary>
/// The base class receives the navigation controller and the configuration and report navigation
/// factories. The overrides here fill in the spraying-specific entries for configuration, reports
/// and the main navigation.
/// </summary>
public sealed class AplicativoPulverizacaoStartup : Solribex.Maquina.Apresentacao.ModeloApresentacao.GerenciarAplicativo.Aplicativos.AplicativoPulverizacao, IDisposable
{
    /// <summary>
    /// Shows the invalid-configuration warning in LerConfiguracao and the fixed texts of two report
    /// entries.
    /// </summary>
    private readonly MessageDialog messageDialog;
    private readonly NavigationController navigationController;
    /// <summary>
    /// Shared state for every handler: it is reloaded by LerConfiguracao before its identities are
    /// read, and it is disposed together with this instance.
    /// </summary>
    private readonly ModeloAplicativoPulverizacao modeloAplicativoPulverizacao;
    /// <summary>
    /// The fourteen factories from here through pulverizacaoIsobusGuia each match one case of the
    /// switch in Navegacao. A factory is only called when its variant is the configured one.
    /// </summary>
    private readonly Factory<PresenterBase<ModeloApresentacaoConfiguracaoIncremental1P,Void,Void>> pulverizacaoIncremental1P;
    private readonly Factory<PresenterBase<ModeloApresentacaoConfiguracaoIncremental1PGuia,Void,Void>> pulverizacaoIncremental1PGuia;
    private readonly Factory<PresenterBase<ModeloApresentacaoConfiguracaoIncremental2P,Void,Void>> pulverizacaoIncremental2P;
    private readonly Factory<PresenterBase<ModeloApresentacaoConfiguracaoIncremental2PGuia,Void,Void>> pulverizacaoIncremental2PGuia;
    private readonly Factory<PresenterBase<ModeloApresentacaoConfiguracaoIncremental3P,Void,Void>> pulverizacaoIncremental3P;
    private readonly Factory<PresenterBase<ModeloApresentacaoConfiguracaoIncremental3PGuia,Void,Void>> pulverizacaoIncremental3PGuia;
    private readonly Factory<PresenterBase<ModeloApresentacaoConfiguracaoPosicional1P,Void,Void>> pulverizacaoPosicional1P;
    private readonly Factory<PresenterBase<ModeloApresentacaoConfiguracaoPosicional1PGuia,Void, Void>> pulverizacaoPosicional1PGuia;
    private readonly Factory<PresenterBase<ModeloApresentacaoConfiguracaoPosicional2P,Void, Void>> pulverizacaoPosicional2P;
    private readonly Factory<PresenterBase<ModeloApresentacaoConfiguracaoPosicional2PGuia,Void,Void>> pulverizacaoPosicional2PGuia;
    private readonly Factory<PresenterBase<ModeloApresentacaoConfiguracaoPosicional3P,Void,Void>> pulverizacaoPosicional3P;
    private readonly Factory<PresenterBase<ModeloApresentacaoConfiguracaoPosicional3PGuia,Void, Void>> pulverizacaoPosicional3PGuia;
    private readonly Factory<PresenterBase<ModeloApresentacaoConfiguracaoIsobus,Void,Void>> pulverizacaoIsobus;
    private readonly Factory<PresenterBase<ModeloApresentacaoConfiguracaoIsobusGuia,Void,Void>> pulverizacaoIsobusGuia;
    /// <summary>
    /// Used by ConfiguracaoManutencao and FuncaoBtnGps; each call builds a fresh carousel presenter
    /// that takes a title key and its items as input.
    /// </summary>
    private readonly Factory<PresenterBase<ModeloApresentacaoNavegarCarrossel,EntradaNavegarCarrossel,Void>> fabricaNavegacaoCarrossel;
    /// <summary>
    /// Its presenter takes the whole array of controller type identities, unlike the two flow
    /// presenters below, which take a single spraying controller identity.
    /// </summary>
    private readonly Factory<PresenterBase<ModeloApresentacaoConfiguracaoSecao,IdentidadeTipoControlador[],Void>> fabricaApresentacaoConfiguracaoSecao;
    private readonly Factory<PresenterBase<ModeloApresentacaoInformacoesGps,Void,Void>> fabricaApresentacaoConfiguracaoInformacoesGps;
    private readonly Factory<PresenterBase<ModeloApresentacaoDeslocamentoLateral, Void, Void>> fabricaApresentacaoConfiguracaoDeslocamentoAntenaGps;
    /// <summary>
    /// Takes the identity produced by the cast in FuncaoBtnConfiguracaoFluxoIncremental, so its
    /// input type must stay numerically in step with IdentidadeTipoControlador.Valor.
    /// </summary>
    private readonly Factory<PresenterBase<ModeloApresentacaoConfiguracaoControladorFluxoIncremental,IdentidadeTipoControladorPulverizacao,Void>> fabricaApresentacaoConfiguracaoFluxoIncremental;
    private readonly Factory<PresenterBase<ModeloApresentacaoConfiguracaoControladorFluxo,IdentidadeTipoControladorPulverizacao, Void>> fabricaApresentacaoConfiguracaoFluxo;

    /// <summary>
    /// The two report and configuration navigation factories go only to the base constructor, while
    /// navigationController is also stored here for the pushes this class makes.
    /// </summary>
    public AplicativoPulverizacaoStartup(
        ModeloAplicativoPulverizacao modeloAplicativoPulverizacao,
        MessageDialog messageDialog,
        NavigationController navigationController,
        Factory<PresenterBase<ModeloApresentacaoConfiguracaoIncremental1P,Void, Void>> pulverizacaoIncremental1P,
        Factory<PresenterBase<ModeloApresentacaoConfiguracaoIncremental1PGuia,Void, Void>> pulverizacaoIncremental1PGuia,
        Factory<PresenterBase<ModeloApresentacaoConfiguracaoIncremental2P,Void, Void>> pulverizacaoIncremental2P,
        Factory<PresenterBase<ModeloApresentacaoConfiguracaoIncremental2PGuia,Void, Void>> pulverizacaoIncremental2PGuia,
        Factory<PresenterBase<ModeloApresentacaoConfiguracaoIncremental3P,Void,Void>> pulverizacaoIncremental3P,
        Factory<PresenterBase<ModeloApresentacaoConfiguracaoIncremental3PGuia,Void, Void>> pulverizacaoIncremental3PGuia,
        Factory<PresenterBase<ModeloApresentacaoConfiguracaoPosicional1P,Void, Void>> pulverizacaoPosicional1P,
        Factory<PresenterBase<ModeloApresentacaoConfiguracaoPosicional1PGuia,Void, Void>> pulverizacaoPosicional1PGuia,
        Factory<PresenterBase<ModeloApresentacaoConfiguracaoPosicional2P,Void, Void>> pulverizacaoPosicional2P,
        Factory<PresenterBase<ModeloApresentacaoConfiguracaoPosicional2PGuia,Void, Void>> pulverizacaoPosicional2PGuia,
        Factory<PresenterBase<ModeloApresentacaoConfiguracaoPosicional3P,Void, Void>> pulverizacaoPosicional3P,
        Factory<PresenterBase<ModeloApresentacaoConfiguracaoPosicional3PGuia,Void, Void>> pulverizacaoPosicional3PGuia,
        Factory<PresenterBase<ModeloApresentacaoConfiguracaoIsobus,Void, Void>> pulverizacaoIsobus,
        Factory<PresenterBase<ModeloApresentacaoConfiguracaoIsobusGuia,Void, Void>> pulverizacaoIsobusGuia,
        Factory<PresenterBase<ModeloApresentacaoNavegarConfiguracao,EntradaNavegarConfiguracao,Void>> fabricaTaskNavegarConfiguracao,
        Factory<PresenterBase<ModeloApresentacaoNavegarRelatorio,EntradaNavegarRelatorio,Void>> fabricaTaskNavegarRelatorio,
        Factory<PresenterBase<ModeloApresentacaoNavegarCarrossel,EntradaNavegarCarrossel, Void>> fabricaNavegacaoCarrossel,
        Factory<PresenterBase<ModeloApresentacaoConfiguracaoSecao,IdentidadeTipoControlador[],Void>> fabricaApresentacaoConfiguracaoSecao,
        Factory<PresenterBase<ModeloApresentacaoInformacoesGps,Void, Void>> fabricaApresentacaoConfiguracaoInformacoesGps,
        Factory<PresenterBase<ModeloApresentacaoDeslocamentoLateral, Void, Void>> fabricaApresentacaoConfiguracaoDeslocamentoAntenaGps,
        Factory<PresenterBase<ModeloApresentacaoConfiguracaoControladorFluxoIncremental,IdentidadeTipoControladorPulverizacao,Void>> fabricaApresentacaoConfiguracaoFluxoIncremental,
        Factory<PresenterBase<ModeloApresentacaoConfiguracaoControladorFluxo,IdentidadeTipoControladorPulverizacao, Void>> fabricaApresentacaoConfiguracaoFluxo)
        : base(navigationController, fabricaTaskNavegarConfiguracao, fabricaTaskNavegarRelatorio)
    {
        // Arguments are stored without null checks, so a missing dependency shows up only when the
        // matching screen is first opened.
        this.modeloAplicativoPulverizacao = modeloAplicativoPulverizacao;
        this.messageDialog = messageDialog;
        this.navigationController = navigationController;
        this.fabricaNavegacaoCarrossel = fabricaNavegacaoCarrossel;
        this.fabricaApresentacaoConfiguracaoSecao = fabricaApresentacaoConfiguracaoSecao;
        this.pulverizacaoIncremental1P = pulverizacaoIncremental1P;
        this.pulverizacaoIncremental1PGuia = pulverizacaoIncremental1PGuia;
        this.pulverizacaoIncremental2P = pulverizacaoIncremental2P;
        this.pulverizacaoIncremental2PGuia = pulverizacaoIncremental2PGuia;
        this.pulverizacaoIncremental3P = pulverizacaoIncremental3P;
        this.pulverizacaoIncremental3PGuia = pulverizacaoIncremental3PGuia;
        this.pulverizacaoPosicional1P = pulverizacaoPosicional1P;
        this.pulverizacaoPosicional1PGuia= pulverizacaoPosicional1PGuia;
        this.pulverizacaoPosicional2P = pulverizacaoPosicional2P;
        this.pulverizacaoPosicional2PGuia= pulverizacaoPosicional2PGuia;
        this.pulverizacaoPosicional3P = pulverizacaoPosicional3P;
        this.pulverizacaoPosicional3PGuia = pulverizacaoPosicional3PGuia;
        this.pulverizacaoIsobus = pulverizacaoIsobus;
        this.pulverizacaoIsobusGuia = pulverizacaoIsobusGuia;
        this.fabricaApresentacaoConfiguracaoInformacoesGps = fabricaApresentacaoConfiguracaoInformacoesGps;
        this.fabricaApresentacaoConfiguracaoDeslocamentoAntenaGps = fabricaApresentacaoConfiguracaoDeslocamentoAntenaGps;
        this.fabricaApresentacaoConfiguracaoFluxoIncremental = fabricaApresentacaoConfiguracaoFluxoIncremental;
        this.fabricaApresentacaoConfiguracaoFluxo = fabricaApresentacaoConfiguracaoFluxo;
    }

    /// <summary>
    /// Disposing the startup also disposes the model it was given, so no other holder should keep
    /// using that model afterwards.
    /// </summary>
    public void Dispose() => this.modeloAplicativoPulverizacao.Dispose();

    /// <summary>
    /// Returns a completed task, so choosing this entry pushes no screen.
    /// </summary>
    public override Task ConfiguracaoOperacao() => Task.CompletedTask;

    /// <summary>
    /// Like ConfiguracaoOperacao, nothing is pushed for this entry.
    /// </summary>
    public override Task ConfiguracaoInstalacao() => Task.CompletedTask;

    /// <summary>
    /// Unlike Navegacao, this method does not reload the configuration itself; only the flow and
    /// section buttons it offers do that, when they are pressed.
    /// </summary>
    public override async Task ConfiguracaoManutencao()
    {
        // Items appear in this order: incremental flow, flow, sections, GPS horizontal offset, GPS
        // antenna information. The last two lambdas create their presenter at tap time and skip
        // LerConfiguracao, because those screens do not read the model here.
        ItemNavegarCarrossel[] items =
        [
            new ItemNavegarCarrossel("Fluxo Incremental", FuncaoBtnConfiguracaoFluxoIncremental, "avares://Solribex.Maquina.Apresentacao.Avalonia/Assets/secoes.png",
                "avares://Solribex.Maquina.Apresentacao.Avalonia/Assets/secoesPressed.png"),

            new ItemNavegarCarrossel("Fluxo", FuncaoBtnConfiguracaoFluxo, "avares://Solribex.Maquina.Apresentacao.Avalonia/Assets/secoes.png",
                "avares://Solribex.Maquina.Apresentacao.Avalonia/Assets/secoesPressed.png"),

            new ItemNavegarCarrossel("TelaSelecaoMenuInstalacaoSecoes", FuncaoBtnSecoes, "avares://Solribex.Maquina.Apresentacao.Avalonia/Assets/secoes.png",
                "avares://Solribex.Maquina.Apresentacao.Avalonia/Assets/secoesPressed.png"),

            new ItemNavegarCarrossel("TelaSelecaoMenuGpsDeslocamentoHorizontal", () => navigationController.PushAsync(fabricaApresentacaoConfiguracaoDeslocamentoAntenaGps.Create()), "avares://Solribex.Maquina.Apresentacao.Avalonia/Assets/secoes.png",
                "avares://Solribex.Maquina.Apresentacao.Avalonia/Assets/secoesPressed.png"),

            new ItemNavegarCarrossel("TelaSelecaoMenuGpsInformacaoAntena", () => navigationController.PushAsync(fabricaApresentacaoConfiguracaoInformacoesGps.Create()), "avares://Solribex.Maquina.Apresentacao.Avalonia/Assets/secoes.png",
                "avares://Solribex.Maquina.Apresentacao.Avalonia/Assets/secoesPressed.png"),
        ];

        // The carousel receives the title key and items through EntradaNavegarCarrossel, its
        // declared input type.
        await this.navigationController.PushAsync(
            fabricaNavegacaoCarrossel.Create(),
            new EntradaNavegarCarrossel(
                "TelaSelecaoMenuManutencaoTitle", items));
    }

    private async Task FuncaoBtnSecoes()
    {
        // Reloads first so that the identities copied below come from the stored configuration
        // rather than an earlier read.
        await this.LerConfiguracao();

        // The spread expression copies IdentidadesTiposControlador into a new array, which is the
        // input type the section presenter declares.
        await navigationController.PushAsync(
            fabricaApresentacaoConfiguracaoSecao.Create(),
            [.. modeloAplicativoPulverizacao.IdentidadesTiposControlador]);
    }

    /// <summary>
    /// Shows a fixed text in a dialog at Critical level and pushes no screen; RelatorioMapa below
    /// does the same with its own text.
    /// </summary>
    public override Task RelatorioIndicadores() => this.messageDialog.ShowAsync("Tela de Relatorio Indicadores", "Relatorio", EventLevel.Critical);

    public override Task RelatorioMapa() => this.messageDialog.ShowAsync("Tela de Relatorio Mapa", "Relatorio", EventLevel.Critical);

    /// <summary>
    /// Completes at once with no dialog and no screen.
    /// </summary>
    public override Task RelatorioAlarmes() => Task.CompletedTask;

    public override async Task Navegacao(CancellationToken cancellationToken)
    {
        // An invalid configuration makes LerConfiguracao fail here, before the switch reads the
        // configured variant.
        await this.LerConfiguracao();

        // Maps each configured variant to exactly one factory. For example, a model that reports
        // Incremental2P pushes a new pulverizacaoIncremental2P presenter with no input.
        switch (this.modeloAplicativoPulverizacao.IdentidadeConfiguracaoAplicativoPulverizacao)
        {
            case IdentidadeConfiguracaoAplicativoPulverizacao.Posicional1P:
                await this.navigationController.PushAsync(this.pulverizacaoPosicional1P.Create());
                break;

            case IdentidadeConfiguracaoAplicativoPulverizacao.Incremental1P:
                await this.navigationController.PushAsync(this.pulverizacaoIncremental1P.Create());
                break;
            // Each value ending in Liga pushes the presenter from the matching factory whose name
            // ends in Guia.
            case IdentidadeConfiguracaoAplicativoPulverizacao.Posicional1PLiga:
                await this.navigationController.PushAsync(this.pulverizacaoPosicional1PGuia.Create());
                break;
            case IdentidadeConfiguracaoAplicativoPulverizacao.Incremental1PLiga:
                await this.navigationController.PushAsync(this.pulverizacaoIncremental1PGuia.Create());
                break;
            case IdentidadeConfiguracaoAplicativoPulverizacao.Posicional2P:
                await this.navigationController.PushAsync(this.pulverizacaoPosicional2P.Create());
                break;
            case IdentidadeConfiguracaoAplicativoPulverizacao.Incremental2P:
                await this.navigationController.PushAsync(this.pulverizacaoIncremental2P.Create());
                break;
            case IdentidadeConfiguracaoAplicativoPulverizacao.Posicional2PLiga:
                await this.navigationController.PushAsync(this.pulverizacaoPosicional2PGuia.Create());
                break;
            case IdentidadeConfiguracaoAplicativoPulverizacao.Incremental2PLiga:
                await this.navigationController.PushAsync(this.pulverizacaoIncremental2PGuia.Create());
                break;
            case IdentidadeConfiguracaoAplicativoPulverizacao.Posicional3P:
                await this.navigationController.PushAsync(this.pulverizacaoPosicional3P.Create());
                break;
            case IdentidadeConfiguracaoAplicativoPulverizacao.Incremental3P:
                await this.navigationController.PushAsync(this.pulverizacaoIncremental3P.Create());
                break;
            case IdentidadeConfiguracaoAplicativoPulverizacao.Posicional3PLiga:
                await this.navigationController.PushAsync(this.pulverizacaoPosicional3PGuia.Create());
                break;
            case IdentidadeConfiguracaoAplicativoPulverizacao.Incremental3PLiga:
                await this.navigationController.PushAsync(this.pulverizacaoIncremental3PGuia.Create());
                break;
            case IdentidadeConfiguracaoAplicativoPulverizacao.Isobus:
                await this.navigationController.PushAsync(this.pulverizacaoIsobus.Create());
                break;
            case IdentidadeConfiguracaoAplicativoPulverizacao.IsobusLiga:
                await this.navigationController.PushAsync(this.pulverizacaoIsobusGuia.Create());
                break;
            // Adding a variant to the enumeration needs a new factory field, a constructor
            // parameter and a case here; without those, selecting it throws this exception with
            // the variant named in the message.
            default:
                throw new InvalidOperationException($"Configuração do aplicativo Pulverizacao não suportada: {this.modeloAplicativoPulverizacao.IdentidadeConfiguracaoAplicativoPulverizacao}.");
        }
    }

    /// <summary>
    /// The flow button and the incremental flow button differ only in the presenter they push; both
    /// reload the configuration, pick a spraying controller and pass its identity.
    /// </summary>
    private async Task FuncaoBtnConfiguracaoFluxoIncremental()
    {
        await this.LerConfiguracao();

        // First throws InvalidOperationException when no controller type has the Pulverizacao
        // application type, so this button fails on a setup without a spraying controller. The
        // cast carries the number in Valor over to IdentidadeTipoControladorPulverizacao, so both
        // must keep matching numbers for each controller type.
        var identidade = this.modeloAplicativoPulverizacao.IdentidadesTiposControlador.First(x => x.IdentidadeTipoAplicacao == FabricaIdentidadeTipoAplicacao.Pulverizacao);

        await navigationController.PushAsync(
            fabricaApresentacaoConfiguracaoFluxoIncremental.Create(),
            (IdentidadeTipoControladorPulverizacao)identidade.Valor);
    }

    private async Task FuncaoBtnConfiguracaoFluxo()
    {
        await this.LerConfiguracao();

        // Same lookup and cast as in FuncaoBtnConfiguracaoFluxoIncremental. When several
        // controller types have the Pulverizacao application type, First makes only the earliest
        // one in IdentidadesTiposControlador reach the flow screen.
        var identidade = this.modeloAplicativoPulverizacao.IdentidadesTiposControlador
            .First(x => x.IdentidadeTipoAplicacao == FabricaIdentidadeTipoAplicacao.Pulverizacao);

        await navigationController.PushAsync(
            fabricaApresentacaoConfiguracaoFluxo.Create(),
            (IdentidadeTipoControladorPulverizacao)identidade.Valor);
    }

    /// <summary>
    /// Builds a two-item carousel with the same GPS offset and antenna screens as the last two
    /// maintenance items, under an installation title key. Like those items, it creates presenters
    /// only on tap and does not reload the configuration.
    /// </summary>
    private async Task FuncaoBtnGps()
    {
        ItemNavegarCarrossel[] items =
        [
            new ItemNavegarCarrossel("TelaSelecaoMenuGpsDeslocamentoHorizontal", () => navigationController.PushAsync(this.fabricaApresentacaoConfiguracaoDeslocamentoAntenaGps.Create()),
                "avares://Solribex.Maquina.Apresentacao.Avalonia/Assets/secoes.png",
                "avares://Solribex.Maquina.Apresentacao.Avalonia/Assets/secoesPressed.png"),
            new ItemNavegarCarrossel(".TelaSelecaoMenuGpsInformacaoAntena", () => navigationController.PushAsync(this.fabricaApresentacaoConfiguracaoInformacoesGps.Create()),
                "avares://Solribex.Maquina.Apresentacao.Avalonia/Assets/secoes.png",
                "avares://Solribex.Maquina.Apresentacao.Avalonia/Assets/secoesPressed.png")
        ];

        await this.navigationController.PushAsync(
            this.fabricaNavegacaoCarrossel.Create(),
            new EntradaNavegarCarrossel("TelaSelecaoMenuInstalacaoTitle",
                items));
    }

    /// <summary>
    /// Shared guard for the handlers that read the model: it reloads the stored configuration,
    /// warns the user when loading reports failure, and then requires a loaded device.
    /// </summary>
    private async Task LerConfiguracao()
    {
        var configurado = await this.modeloAplicativoPulverizacao.LerConfiguracao();

        // The dialog is awaited and the method then goes on to the device check instead of
        // returning, so the user sees the warning before any failure.
        if (!configurado)
            await this.messageDialog.ShowAsync("Configuração do aplicativo não inicializada.", "Configuração Inválida", EventLevel.Critical);

        // This check does not depend on configurado. A true result with no device still fails
        // here, while a false result with a device set continues after the warning.
        Verify.Operation(this.modeloAplicativoPulverizacao.DispositivoAplicativo != null, "Configuração do aplicativo não inicializada.");
    }
}

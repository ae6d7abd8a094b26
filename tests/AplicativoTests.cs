/*
 * Each test opens a Sessao from setup JSON text, or with none, calls one menu entry, and checks
 * the navigation stack, the dialogs shown and the controllers. Navegacao must push exactly the
 * operating screen of the setup's configuration identity, and that screen's commands must switch
 * that identity's controller. A missing identity shows a critical dialog, then either stops or
 * goes on depending on whether a device is named. An identity with no case throws before any
 * dialog. Each maintenance carousel item pushes its screen, and the flow items do so only when the
 * setup lists a spraying controller type.
 */
using Microsoft.Extensions.DependencyInjection;
using Solribex.Maquina.Apresentacao.ModeloApresentacao.GerenciarAplicativo.Aplicativos;
using Solribex.Maquina.Apresentacao.ModeloApresentacao.GerenciarControladores;
using Solribex.Maquina.Apresentacao.ModeloApresentacao.GerenciarEletronica;
using Solribex.Maquina.Apresentacao.ModeloApresentacao.GerenciarSessaoDoDispositivo;
using Solribex.Maquina.Cadastro.ModeloAplicacao.DominioCapacidade.Aplicativos.Especificos;
using Solribex.Maquina.Cadastro.ModeloAplicacao.DominioCapacidade.Configuracoes.Generico;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioCapacidade.ModuloPulverizacao.ConfiguracaoAplicativos;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloLiquido.TiposControlador;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Base;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Navegacao;
using Solribex.Maquina.Controladores.ControladorLiquido.ModeloApresentacao;
using Solribex.Maquina.Controladores.ControladorLiquido.ModeloApresentacao.Controladores;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;
using Solribex.Presentation.View;

namespace AplicativoPulverizacaoTests;

public class AplicativoTests
{
    [Fact]
    public void O_startup_resolve_sob_a_abstracao_do_shell()
    {
        // Even with no setup the application resolves, as AplicativoPulverizacaoStartup under the
        // shell's abstract type.
        using var sessao = new Sessao(null);
        Assert.IsType<AplicativoPulverizacaoStartup>(sessao.Aplicativo);
    }

    [Fact]
    public void Descartar_o_startup_descarta_o_modelo_do_aplicativo()
    {
        using var sessao = new Sessao(null);
        ((IDisposable)sessao.Aplicativo).Dispose();
        // The model is a singleton, so this is the same instance that the application disposed.
        Assert.True(sessao.Provider.GetRequiredService<ModeloAplicativoPulverizacao>().Descartado);
    }

    /// <summary>
    /// All 14 identities are covered. Each opens its own screen, with a Liga identity opening the
    /// Guia variant. The product count and Incremental, Posicional or Isobus pick the controller,
    /// which an identity shares with its Liga form.
    /// </summary>
    [Theory]
    [InlineData(IdentidadeConfiguracaoAplicativoPulverizacao.Incremental1P, typeof(ModeloApresentacaoConfiguracaoIncremental1P), typeof(ControladorLiquidoProduto1Incremental))]
    [InlineData(IdentidadeConfiguracaoAplicativoPulverizacao.Incremental1PLiga, typeof(ModeloApresentacaoConfiguracaoIncremental1PGuia), typeof(ControladorLiquidoProduto1Incremental))]
    [InlineData(IdentidadeConfiguracaoAplicativoPulverizacao.Incremental2P, typeof(ModeloApresentacaoConfiguracaoIncremental2P), typeof(ControladorLiquidoProduto2Incremental))]
    [InlineData(IdentidadeConfiguracaoAplicativoPulverizacao.Incremental2PLiga, typeof(ModeloApresentacaoConfiguracaoIncremental2PGuia), typeof(ControladorLiquidoProduto2Incremental))]
    [InlineData(IdentidadeConfiguracaoAplicativoPulverizacao.Incremental3P, typeof(ModeloApresentacaoConfiguracaoIncremental3P), typeof(ControladorLiquidoProduto3Incremental))]
    [InlineData(IdentidadeConfiguracaoAplicativoPulverizacao.Incremental3PLiga, typeof(ModeloApresentacaoConfiguracaoIncremental3PGuia), typeof(ControladorLiquidoProduto3Incremental))]
    [InlineData(IdentidadeConfiguracaoAplicativoPulverizacao.Posicional1P, typeof(ModeloApresentacaoConfiguracaoPosicional1P), typeof(ControladorLiquidoProduto1Posicional))]
    [InlineData(IdentidadeConfiguracaoAplicativoPulverizacao.Posicional1PLiga, typeof(ModeloApresentacaoConfiguracaoPosicional1PGuia), typeof(ControladorLiquidoProduto1Posicional))]
    [InlineData(IdentidadeConfiguracaoAplicativoPulverizacao.Posicional2P, typeof(ModeloApresentacaoConfiguracaoPosicional2P), typeof(ControladorLiquidoProduto2Posicional))]
    [InlineData(IdentidadeConfiguracaoAplicativoPulverizacao.Posicional2PLiga, typeof(ModeloApresentacaoConfiguracaoPosicional2PGuia), typeof(ControladorLiquidoProduto2Posicional))]
    [InlineData(IdentidadeConfiguracaoAplicativoPulverizacao.Posicional3P, typeof(ModeloApresentacaoConfiguracaoPosicional3P), typeof(ControladorLiquidoProduto3Posicional))]
    [InlineData(IdentidadeConfiguracaoAplicativoPulverizacao.Posicional3PLiga, typeof(ModeloApresentacaoConfiguracaoPosicional3PGuia), typeof(ControladorLiquidoProduto3Posicional))]
    [InlineData(IdentidadeConfiguracaoAplicativoPulverizacao.Isobus, typeof(ModeloApresentacaoConfiguracaoIsobus), typeof(ControladorLiquidoIsobus))]
    [InlineData(IdentidadeConfiguracaoAplicativoPulverizacao.IsobusLiga, typeof(ModeloApresentacaoConfiguracaoIsobusGuia), typeof(ControladorLiquidoIsobus))]
    public async Task Navegacao_abre_a_tela_da_identidade_cujos_comandos_operam_o_seu_controlador(
        IdentidadeConfiguracaoAplicativoPulverizacao identidade, Type tipoTela, Type tipoControlador)
    {
        // The identity goes into the setup by name as a JSON string, e.g. "Posicional2P" with its
        // quotes.
        using var sessao = new Sessao(Sessao.Setup($"\"{identidade}\""));

        await sessao.Aplicativo.Navegacao(CancellationToken.None);

        var modelo = Assert.Single(sessao.Pilha).Modelo;
        Assert.IsType(tipoTela, modelo);
        // The screen keeps the configuration built from its identity, and records compare by
        // value.
        Assert.Equal(new ConfiguracaoAplicativo(identidade), tipoTela.GetProperty("Configuracao")!.GetValue(modelo));

        var tela = (ComandosPulverizacaoBasica)modelo;
        var controlador = (ControladorLiquidoBase)sessao.Provider.GetRequiredService(tipoControlador);
        // A fresh session starts the controller off. One toggle of each command leaves Ligado and
        // CorteAutomatico true, with section 3 switched on and section 2 cut.
        tela.ComandoAlterarStatus.Execute(null);
        tela.ComandoAlterarStatusSecao.Execute(3);
        tela.ComandoAlterarCorte.Execute(null);
        tela.ComandoAlterarCorteSecao.Execute(2);
        // The other five commands must not throw, and the asserts below check that they change
        // neither the controller nor the stack.
        foreach (var comando in new[] { tela.ComandoDose, tela.ComandoAlarme, tela.ComandoTanque, tela.ComandoCalibracao, tela.ComandoSimulacao })
            comando.Execute(null);
        // A null section throws before any toggle instead of being read as section 0, so the sets
        // still hold only 3 and 2.
        Assert.Throws<ArgumentNullException>(() => tela.ComandoAlterarStatusSecao.Execute(null));
        Assert.Throws<ArgumentNullException>(() => tela.ComandoAlterarCorteSecao.Execute(null));

        Assert.True(controlador.Ligado);
        Assert.True(controlador.CorteAutomatico);
        Assert.Equal([3], controlador.SecoesLigadas);
        Assert.Equal([2], controlador.SecoesComCorte);
        Assert.Single(sessao.Pilha);

        // Back pops the operating screen, leaving nothing open.
        tela.ComandoVoltar.Execute(null);
        Assert.Empty(sessao.Pilha);
    }

    [Fact]
    public async Task Sem_configuracao_nem_dispositivo_mostra_o_dialogo_e_nao_abre_tela()
    {
        using var sessao = new Sessao(null);

        // With neither identity nor device, the critical dialog is shown and then Navegacao throws
        // before pushing anything.
        await Assert.ThrowsAsync<InvalidOperationException>(() => sessao.Aplicativo.Navegacao(CancellationToken.None));

        Assert.Equal(("Configuração do aplicativo não inicializada.", "Configuração Inválida", EventLevel.Critical), Assert.Single(sessao.Dialogos));
        Assert.Empty(sessao.Pilha);
    }

    [Fact]
    public async Task Sem_configuracao_com_dispositivo_mostra_o_dialogo_e_segue()
    {
        // A named device without an identity still gets the dialog, but navigation goes on and
        // opens the Incremental1P screen.
        using var sessao = new Sessao("""{"DispositivoAplicativo":"Pulverizador 1"}""");

        await sessao.Aplicativo.Navegacao(CancellationToken.None);

        Assert.Single(sessao.Dialogos);
        Assert.IsType<ModeloApresentacaoConfiguracaoIncremental1P>(Assert.Single(sessao.Pilha).Modelo);
    }

    [Fact]
    public async Task Identidade_sem_caso_falha_sem_abrir_tela()
    {
        // The identity number has no named case. The error message carries the number, and the
        // failure comes before any dialog or push.
        using var sessao = new Sessao(Sessao.Setup("99"));

        var erro = await Assert.ThrowsAsync<InvalidOperationException>(() => sessao.Aplicativo.Navegacao(CancellationToken.None));

        Assert.Contains("99", erro.Message);
        Assert.Empty(sessao.Pilha);
        Assert.Empty(sessao.Dialogos);
    }

    [Fact]
    public async Task Manutencao_mostra_o_carrossel_e_cada_item_abre_a_sua_tela()
    {
        using var sessao = new Sessao(Sessao.Setup("\"Isobus\""));

        // The carousel is pushed with its menu as input, and the title and the five item names are
        // checked exactly and in order.
        await sessao.Aplicativo.ConfiguracaoManutencao();

        var (carrossel, entrada) = Assert.Single(sessao.Pilha);
        Assert.IsType<ModeloApresentacaoNavegarCarrossel>(carrossel);
        var menu = Assert.IsType<EntradaNavegarCarrossel>(entrada);
        Assert.Equal("TelaSelecaoMenuManutencaoTitle", menu.Titulo);
        Assert.Equal(["Fluxo Incremental", "Fluxo", "TelaSelecaoMenuInstalacaoSecoes", "TelaSelecaoMenuGpsDeslocamentoHorizontal", "TelaSelecaoMenuGpsInformacaoAntena"],
            menu.Itens.Select(item => item.Nome));

        // Each item pushes its screen above the carousel in menu order, so the stack ends with six
        // entries: the carousel plus five screens.
        foreach (var item in menu.Itens)
            await item.Acao();

        var telas = sessao.Pilha.Skip(1).ToArray();
        Assert.IsType<ModeloApresentacaoConfiguracaoControladorFluxoIncremental>(telas[0].Modelo);
        // Both flow screens get the controller type 3 as their input, and the section screen gets
        // an array of three controller identities. The two GPS screens are checked by type only.
        Assert.Equal((IdentidadeTipoControladorPulverizacao)3, telas[0].Entrada);
        Assert.IsType<ModeloApresentacaoConfiguracaoControladorFluxo>(telas[1].Modelo);
        Assert.Equal((IdentidadeTipoControladorPulverizacao)3, telas[1].Entrada);
        Assert.IsType<ModeloApresentacaoConfiguracaoSecao>(telas[2].Modelo);
        Assert.Equal(3, Assert.IsType<IdentidadeTipoControlador[]>(telas[2].Entrada).Length);
        Assert.IsType<ModeloApresentacaoDeslocamentoLateral>(telas[3].Modelo);
        Assert.IsType<ModeloApresentacaoInformacoesGps>(telas[4].Modelo);
        Assert.Equal(6, sessao.Pilha.Count);
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    public async Task Os_itens_de_fluxo_falham_sem_controlador_de_pulverizacao(int item)
    {
        // The only controller type in this setup is a vehicle one, so both flow items throw and
        // leave just the carousel open.
        using var sessao = new Sessao(Sessao.Setup("\"Isobus\"", """[{"IdentidadeTipoAplicacao":"Veiculo","Valor":3}]"""));
        await sessao.Aplicativo.ConfiguracaoManutencao();
        var menu = (EntradaNavegarCarrossel)sessao.Pilha[0].Entrada!;

        await Assert.ThrowsAsync<InvalidOperationException>(menu.Itens[item].Acao);

        Assert.Single(sessao.Pilha);
    }

    [Fact]
    public async Task Relatorios_mostram_dialogos_e_os_demais_menus_nada_abrem()
    {
        using var sessao = new Sessao(null);
        var aplicativo = sessao.Aplicativo;

        // Only the indicators and map reports show a critical dialog, in call order. The alarms
        // report and the operation and installation menus show nothing and open nothing.
        await aplicativo.RelatorioIndicadores();
        await aplicativo.RelatorioMapa();
        await aplicativo.RelatorioAlarmes();
        await aplicativo.ConfiguracaoOperacao();
        await aplicativo.ConfiguracaoInstalacao();

        Assert.Equal([("Tela de Relatorio Indicadores", "Relatorio", EventLevel.Critical), ("Tela de Relatorio Mapa", "Relatorio", EventLevel.Critical)], sessao.Dialogos);
        Assert.Empty(sessao.Pilha);
    }
}

using System.Globalization;
using System.Windows.Input;
using Solribex.Framework.Aplicacao.Messaging;
using Solribex.Maquina.Cadastro.ModeloAplicacao.DominioCapacidade.Aplicativos.Especificos;
using Solribex.Maquina.Cadastro.ModeloAplicacao.DominioCapacidade.Configuracoes.Generico;
using Solribex.Maquina.Controladores.ControladorLiquido.ModeloApresentacao.Controladores;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Base;

/// <summary>
/// Base of the operating screens: keeps the configuration the screen was opened with and builds the
/// commands that switch the liquid controller, the whole boom or one section, and that leave the
/// screen.
/// </summary>
public abstract class ModeloConfiguracaoPulverizacao<TControladorLiquido, TModeloControladorVeiculo>
    where TControladorLiquido : ControladorLiquidoBase
    where TModeloControladorVeiculo : class
{
    protected ModeloConfiguracaoPulverizacao(Bus bus, MessageDialog messageDialog,
        SynchronizationContext synchronizationContext, NavigationController navigationController,
        ConfiguracaoAplicativo configuracao, ModeloAplicativoPulverizacao modeloAplicativo,
        TControladorLiquido controladorLiquido, TModeloControladorVeiculo? modeloControladorVeiculo)
    {
        this.Configuracao = configuracao;
        this.ComandoAlterarStatus = new SynchronizedCommand(controladorLiquido.AlterarStatus);
        this.ComandoAlterarCorte = new SynchronizedCommand(controladorLiquido.AlterarCorte);
        this.ComandoAlterarStatusSecao = new SynchronizedCommand(secao => controladorLiquido.AlterarStatusSecao(NumeroSecao(secao)));
        this.ComandoAlterarCorteSecao = new SynchronizedCommand(secao => controladorLiquido.AlterarCorteSecao(NumeroSecao(secao)));
        this.ComandoVoltar = new SynchronizedCommand(navigationController.PopAsync);
    }

    /// <summary>
    /// The view passes the section number as the command's parameter; without one, no section is
    /// switched (Convert would read null as section 0).
    /// </summary>
    private static int NumeroSecao(object? secao) =>
        Convert.ToInt32(secao ?? throw new ArgumentNullException(nameof(secao)), CultureInfo.InvariantCulture);

    public ConfiguracaoAplicativo Configuracao { get; }
    public ICommand ComandoAlterarStatusSecao { get; }
    public ICommand ComandoAlterarStatus { get; }
    public ICommand ComandoAlterarCorte { get; }
    public ICommand ComandoAlterarCorteSecao { get; }
    public ICommand ComandoVoltar { get; }
}

/*
 * Five spraying-configuration screen models, each pairing one incremental liquid controller type
 * (one, two or three products) with a configuration that ServicoConfiguracaoAplicativoPulverizacao
 * returns for a fixed identity. Each constructor fetches that configuration inside the
 * base-constructor call and passes it to ModeloConfiguracaoPulverizacao along with the bus,
 * dialog, synchronization context, navigation controller, application model and controller, with
 * null as the final base argument. Only after the base constructor returns does each class build
 * five SynchronizedCommand objects over private Task-returning methods and expose them as
 * read-only ICommand properties. The classes share no state with each other beyond what their
 * common base type keeps.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using Solribex.Framework.Aplicacao.Messaging;
using Solribex.Maquina.Apresentacao.ModeloApresentacao.GerenciarSessaoDoDispositivo;
using Solribex.Maquina.Cadastro.ModeloAplicacao.DominioCapacidade.Aplicativos.Especificos;
using Solribex.Maquina.Cadastro.ModeloAplicacao.DominioCapacidade.Configuracoes.Generico;
using Solribex.Maquina.Cadastro.ModeloAplicacao.DominioControlador.Controladores.Genericos;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioCapacidade.ModuloPulverizacao.ConfiguracaoAplicativos;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Base;
using Solribex.Maquina.Controladores.ControladorLiquido.ModeloApresentacao.Controladores;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Navegacao;
/// <summary>
/// Modo incremental de 1 produto
/// </summary>
public class ModeloApresentacaoConfiguracaoIncremental1P : ModeloConfiguracaoPulverizacao<ControladorLiquidoProduto1Incremental, ModeloControladorVeiculo>, ComandosPulverizacaoBasica
{
    /// <summary>
    /// Carousel navigation factory that only the one-product incremental screen receives; it is
    /// readonly, so it is set once in the constructor and cannot be replaced afterwards.
    /// </summary>
    private readonly Factory<PresenterBase<ModeloApresentacaoNavegarCarrossel, EntradaNavegarCarrossel, Void>>
        fabricaNavegacaoCarrossel;

    /// <summary>
    /// The configuration is looked up by the Incremental1P identity, so this screen
    /// always loads the one-product incremental setup. Only the base constructor receives the
    /// controller, typed as ControladorLiquidoProduto1Incremental, which ties this screen to a
    /// one-product liquid controller.
    /// </summary>
    public ModeloApresentacaoConfiguracaoIncremental1P(Bus bus, MessageDialog messageDialog,
        System.Threading.SynchronizationContext synchronizationContext, NavigationController navigationController,
        ModeloAplicativoPulverizacao modeloAplicativo,
        ControladorLiquidoProduto1Incremental controladorLiquido,
        Factory<PresenterBase<ModeloApresentacaoNavegarCarrossel, EntradaNavegarCarrossel, Void>> fabricaNavegacaoCarrossel)
        : base(bus, messageDialog, synchronizationContext, navigationController,
            ServicoConfiguracaoAplicativoPulverizacao.ConfiguracaoAplicativo(IdentidadeConfiguracaoAplicativoPulverizacao
                .Incremental1P), modeloAplicativo, controladorLiquido, null)
    {
        // The base constructor has already finished when this runs, so this field is still null
        // for any code the base constructor runs.
        this.fabricaNavegacaoCarrossel = fabricaNavegacaoCarrossel;
        // Each command is built from a method group bound to this instance, so every execution
        // calls back into this screen model; because they are created after the base call, the
        // commands are still null while the base constructor runs.
        this.ComandoDose = new SynchronizedCommand(this.TaskDose);
        this.ComandoAlarme = new SynchronizedCommand(this.TaskAlarme);
        this.ComandoTanque = new SynchronizedCommand(this.TaskTanque);
        this.ComandoCalibracao = new SynchronizedCommand(this.TaskCalibracao);
        this.ComandoSimulacao = new SynchronizedCommand(this.TaskSimulacao);
    }

    /// <summary>
    /// Get-only auto-properties can only be assigned in the constructor, so a view binding reads
    /// the same command instance for the whole life of the object.
    /// </summary>
    public ICommand ComandoDose { get; }
    public ICommand ComandoAlarme { get; }
    public ICommand ComandoTanque { get; }
    public ICommand ComandoCalibracao { get; }
    public ICommand ComandoSimulacao { get; }

    /// <summary>
    /// Completes synchronously by returning the cached completed task, so an awaiting caller
    /// continues at once without a thread switch.
    /// </summary>
    private Task TaskDose()
    {
        return Task.CompletedTask;
    }

    /// <summary>
    /// Same pattern as TaskDose: the command receives a task that is already complete.
    /// </summary>
    private Task TaskAlarme()
    {
        return Task.CompletedTask;
    }

    private Task TaskTanque()
    {
        return Task.CompletedTask;
    }

    private Task TaskCalibracao()
    {
        return Task.CompletedTask;
    }

    /// <summary>
    /// Like the other four handlers, this takes no arguments and returns a completed task, which
    /// matches the shape SynchronizedCommand is given in the constructor.
    /// </summary>
    private Task TaskSimulacao()
    {
        return Task.CompletedTask;
    }
}
/// <summary>
/// Modo guiado de 1 produto
/// </summary>
public class ModeloApresentacaoConfiguracaoIncremental1PGuia : ModeloConfiguracaoPulverizacao<ControladorLiquidoProduto1Incremental, ModeloControladorVeiculo>, ComandosPulverizacaoBasica
{
    /// <summary>
    /// Same controller type as the incremental one-product mode. Only the configuration identity
    /// differs, Incremental1PLiga rather than Incremental1P, and that choice is the
    /// whole difference between the two screens. Unlike the incremental variant, it takes no
    /// carousel navigation factory.
    /// </summary>
    public ModeloApresentacaoConfiguracaoIncremental1PGuia(Bus bus, MessageDialog messageDialog,
        System.Threading.SynchronizationContext synchronizationContext, NavigationController navigationController,
        ModeloAplicativoPulverizacao modeloAplicativo,
        ControladorLiquidoProduto1Incremental controladorLiquido)
        : base(bus, messageDialog, synchronizationContext, navigationController,
            ServicoConfiguracaoAplicativoPulverizacao.ConfiguracaoAplicativo(IdentidadeConfiguracaoAplicativoPulverizacao
                .Incremental1PLiga), modeloAplicativo, controladorLiquido, null)
    {
        // With no injected field to store, the constructor body starts directly with the commands,
        // in the same order as in the incremental one-product screen.
        this.ComandoDose = new SynchronizedCommand(this.TaskDose);
        this.ComandoAlarme = new SynchronizedCommand(this.TaskAlarme);
        this.ComandoTanque = new SynchronizedCommand(this.TaskTanque);
        this.ComandoCalibracao = new SynchronizedCommand(this.TaskCalibracao);
        this.ComandoSimulacao = new SynchronizedCommand(this.TaskSimulacao);
    }

    /// <summary>
    /// Same five property names as the other classes, so a view bound to these names works against
    /// any of the five screens.
    /// </summary>
    public ICommand ComandoDose { get; }
    public ICommand ComandoAlarme { get; }
    public ICommand ComandoTanque { get; }
    public ICommand ComandoCalibracao { get; }
    public ICommand ComandoSimulacao { get; }

    /// <summary>
    /// Returns the completed task, so executing ComandoDose on the guided screen finishes at once.
    /// </summary>
    private Task TaskDose()
    {
        return Task.CompletedTask;
    }

    private Task TaskAlarme()
    {
        return Task.CompletedTask;
    }

    private Task TaskTanque()
    {
        return Task.CompletedTask;
    }

    private Task TaskCalibracao()
    {
        return Task.CompletedTask;
    }

    /// <summary>
    /// The last of the five handlers; all of them share the completed-task pattern of the
    /// incremental one-product screen.
    /// </summary>
    private Task TaskSimulacao()
    {
        return Task.CompletedTask;
    }
}

/// <summary>
/// Modo incremental de 2 produtos
/// </summary>
public class ModeloApresentacaoConfiguracaoIncremental2P : ModeloConfiguracaoPulverizacao<ControladorLiquidoProduto2Incremental, ModeloControladorVeiculo>, ComandosPulverizacaoBasica
{
    /// <summary>
    /// The configuration is looked up by the Incremental2P identity, and the controller
    /// must be the two-product incremental type, so the configuration and the controller stay
    /// matched at compile time.
    /// </summary>
    public ModeloApresentacaoConfiguracaoIncremental2P(Bus bus, MessageDialog messageDialog,
        System.Threading.SynchronizationContext synchronizationContext, NavigationController navigationController,
        ModeloAplicativoPulverizacao modeloAplicativo,
        ControladorLiquidoProduto2Incremental controladorLiquido)
        : base(bus, messageDialog, synchronizationContext, navigationController,
            ServicoConfiguracaoAplicativoPulverizacao.ConfiguracaoAplicativo(IdentidadeConfiguracaoAplicativoPulverizacao
                .Incremental2P), modeloAplicativo, controladorLiquido, null)
    {
        // Built only after the base constructor has received the two-product controller and the
        // Incremental2P configuration, so the commands never exist before the base state is set
        // up.
        this.ComandoDose = new SynchronizedCommand(this.TaskDose);
        this.ComandoAlarme = new SynchronizedCommand(this.TaskAlarme);
        this.ComandoTanque = new SynchronizedCommand(this.TaskTanque);
        this.ComandoCalibracao = new SynchronizedCommand(this.TaskCalibracao);
        this.ComandoSimulacao = new SynchronizedCommand(this.TaskSimulacao);
    }

    /// <summary>
    /// Each property is assigned exactly once in the constructor above, and no setter exists to
    /// replace it later.
    /// </summary>
    public ICommand ComandoDose { get; }
    public ICommand ComandoAlarme { get; }
    public ICommand ComandoTanque { get; }
    public ICommand ComandoCalibracao { get; }
    public ICommand ComandoSimulacao { get; }

    /// <summary>
    /// Returns a task that is already complete, so code awaiting this handler continues
    /// immediately.
    /// </summary>
    private Task TaskDose()
    {
        return Task.CompletedTask;
    }

    private Task TaskAlarme()
    {
        return Task.CompletedTask;
    }

    private Task TaskTanque()
    {
        return Task.CompletedTask;
    }

    private Task TaskCalibracao()
    {
        return Task.CompletedTask;
    }

    /// <summary>
    /// Same completed-task return as the other handlers in this class.
    /// </summary>
    private Task TaskSimulacao()
    {
        return Task.CompletedTask;
    }
}
/// <summary>
/// Declares the same base type and interface as its siblings, so through ComandosPulverizacaoBasica
/// it can be handled alongside all five screens, while through the generic base it matches only
/// screens that also use ControladorLiquidoProduto2Incremental.
/// </summary>
public class ModeloApresentacaoConfiguracaoIncremental2PGuia : ModeloConfiguracaoPulverizacao<ControladorLiquidoProduto2Incremental, ModeloControladorVeiculo>, ComandosPulverizacaoBasica
{
    /// <summary>
    /// The only difference from ModeloApresentacaoConfiguracaoIncremental2P is the
    /// Incremental2PLiga identity. Changing it to the incremental identity would make the two
    /// screens load the same configuration.
    /// </summary>
    public ModeloApresentacaoConfiguracaoIncremental2PGuia(Bus bus, MessageDialog messageDialog,
        System.Threading.SynchronizationContext synchronizationContext, NavigationController navigationController,
        ModeloAplicativoPulverizacao modeloAplicativo,
        ControladorLiquidoProduto2Incremental controladorLiquido)
        : base(bus, messageDialog, synchronizationContext, navigationController,
            ServicoConfiguracaoAplicativoPulverizacao.ConfiguracaoAplicativo(IdentidadeConfiguracaoAplicativoPulverizacao
                .Incremental2PLiga), modeloAplicativo, controladorLiquido, null)
    {
        // The same five commands in the same order as the incremental two-product screen, each
        // bound to this instance's own handler methods.
        this.ComandoDose = new SynchronizedCommand(this.TaskDose);
        this.ComandoAlarme = new SynchronizedCommand(this.TaskAlarme);
        this.ComandoTanque = new SynchronizedCommand(this.TaskTanque);
        this.ComandoCalibracao = new SynchronizedCommand(this.TaskCalibracao);
        this.ComandoSimulacao = new SynchronizedCommand(this.TaskSimulacao);
    }

    /// <summary>
    /// Read-only after construction, like the properties of every other screen here.
    /// </summary>
    public ICommand ComandoDose { get; }
    public ICommand ComandoAlarme { get; }
    public ICommand ComandoTanque { get; }
    public ICommand ComandoCalibracao { get; }
    public ICommand ComandoSimulacao { get; }

    /// <summary>
    /// Completes synchronously with the cached completed task.
    /// </summary>
    private Task TaskDose()
    {
        return Task.CompletedTask;
    }

    private Task TaskAlarme()
    {
        return Task.CompletedTask;
    }

    private Task TaskTanque()
    {
        return Task.CompletedTask;
    }

    private Task TaskCalibracao()
    {
        return Task.CompletedTask;
    }

    /// <summary>
    /// Same completed-task return as the other four handlers in this guided two-product class.
    /// </summary>
    private Task TaskSimulacao()
    {
        return Task.CompletedTask;
    }
}

/// <summary>
/// Modo incremental de 3 produtos
/// </summary>
public class ModeloApresentacaoConfiguracaoIncremental3P : ModeloConfiguracaoPulverizacao<ControladorLiquidoProduto3Incremental, ModeloControladorVeiculo>, ComandosPulverizacaoBasica
{
    /// <summary>
    /// The configuration is looked up by the Incremental3P identity and paired with the
    /// three-product controller. Unlike the one- and two-product modes, no guided three-product
    /// variant is defined in this file.
    /// </summary>
    public ModeloApresentacaoConfiguracaoIncremental3P(Bus bus, MessageDialog messageDialog,
        System.Threading.SynchronizationContext synchronizationContext, NavigationController navigationController,
        ModeloAplicativoPulverizacao modeloAplicativo,
        ControladorLiquidoProduto3Incremental controladorLiquido)
        : base(bus, messageDialog, synchronizationContext, navigationController,
            ServicoConfiguracaoAplicativoPulverizacao.ConfiguracaoAplicativo(IdentidadeConfiguracaoAplicativoPulverizacao
                .Incremental3P), modeloAplicativo, controladorLiquido, null)
    {
        // Commands are created after the base constructor has received the three-product
        // controller, matching the construction order of the other four classes.
        this.ComandoDose = new SynchronizedCommand(this.TaskDose);
        this.ComandoAlarme = new SynchronizedCommand(this.TaskAlarme);
        this.ComandoTanque = new SynchronizedCommand(this.TaskTanque);
        this.ComandoCalibracao = new SynchronizedCommand(this.TaskCalibracao);
        this.ComandoSimulacao = new SynchronizedCommand(this.TaskSimulacao);
    }

    /// <summary>
    /// The same command surface as the one- and two-product screens, so a shared view needs no
    /// three-product-specific bindings.
    /// </summary>
    public ICommand ComandoDose { get; }
    public ICommand ComandoAlarme { get; }
    public ICommand ComandoTanque { get; }
    public ICommand ComandoCalibracao { get; }
    public ICommand ComandoSimulacao { get; }

    /// <summary>
    /// Returns the completed task, so executing ComandoDose here finishes at once.
    /// </summary>
    private Task TaskDose()
    {
        return Task.CompletedTask;
    }

    private Task TaskAlarme()
    {
        return Task.CompletedTask;
    }

    private Task TaskTanque()
    {
        return Task.CompletedTask;
    }

    private Task TaskCalibracao()
    {
        return Task.CompletedTask;
    }

    private Task TaskSimulacao()
    {
        // As in each of the five classes, the simulation handler ends with a completed task, so
        // the command has nothing left to wait on.
        return Task.CompletedTask;
    }
}

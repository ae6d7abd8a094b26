/*
 * Presentation model for a spraying configuration screen bound to a
 * ControladorLiquidoProduto2Posicional controller and a ModeloControladorVeiculo. Inside the base
 * initializer, ServicoConfiguracaoAplicativoPulverizacao resolves the application configuration.
 * ModeloConfiguracaoPulverizacao then receives that configuration with the bus, dialog,
 * synchronization context, navigation controller, application model and controller. The
 * constructor body afterwards creates five screen commands, each running a private method that
 * returns an already completed task. The section, status, cut and back commands are inherited and
 * re-exposed through ComandosPulverizacaoBasica.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Solribex.Framework.Aplicacao.Messaging;
using Solribex.Maquina.Cadastro.ModeloAplicacao.DominioCapacidade.Aplicativos.Especificos;
using Solribex.Maquina.Cadastro.ModeloAplicacao.DominioCapacidade.Configuracoes.Generico;
using Solribex.Maquina.Cadastro.ModeloAplicacao.DominioControlador.Controladores.Genericos;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioCapacidade.ModuloPulverizacao.ConfiguracaoAplicativos;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Base;
using Solribex.Maquina.Controladores.ControladorLiquido.ModeloApresentacao.Controladores;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Navegacao
{
    /// <summary>
    /// Closing ModeloConfiguracaoPulverizacao over ControladorLiquidoProduto2Posicional fixes the
    /// controller type the constructor requires. ComandosPulverizacaoBasica lets callers that know
    /// only that interface reach the inherited basic commands.
    /// </summary>
    public class ModeloApresentacaoConfiguracaoPosicional2P : ModeloConfiguracaoPulverizacao<
        ControladorLiquidoProduto2Posicional, ModeloControladorVeiculo>, ComandosPulverizacaoBasica
    {
        /// <summary>
        /// The configuration is resolved from the Posicional2P identity, which must match the
        /// ControladorLiquidoProduto2Posicional controller passed in. The last base argument is
        /// passed as null.
        /// </summary>
        public ModeloApresentacaoConfiguracaoPosicional2P(Bus bus, MessageDialog messageDialog,
            SynchronizationContext synchronizationContext, NavigationController navigationController,
            ModeloAplicativoPulverizacao modeloAplicativo,
            ControladorLiquidoProduto2Posicional controladorLiquido) : base(bus,
                                                                             messageDialog,
                                                                             synchronizationContext,
                                                                             navigationController,
                                                                             ServicoConfiguracaoAplicativoPulverizacao
                                                                              .ConfiguracaoAplicativo(
                                                                                  IdentidadeConfiguracaoAplicativoPulverizacao
                                                                                      .Posicional2P)
                                                                            ,
                                                                             modeloAplicativo,
                                                                             controladorLiquido,
                                                                             null)
        {

            // This body runs once the base constructor has returned, so during base construction
            // these five commands are still null. Because they are getter-only, each can be
            // assigned only here and keeps its instance for the object's lifetime.
            ComandoDose = new SynchronizedCommand(TaskDose, SynchronizationBehavior.Synchronized);
            ComandoAlarme = new SynchronizedCommand(TaskAlarme, SynchronizationBehavior.Synchronized);
            ComandoTanque = new SynchronizedCommand(TaskTanque, SynchronizationBehavior.Synchronized);
            ComandoCalibracao = new SynchronizedCommand(TaskCalibracao, SynchronizationBehavior.Synchronized);
            ComandoSimulacao = new SynchronizedCommand(TaskSimulacao, SynchronizationBehavior.Synchronized);
        }

        /// <summary>
        /// Read-only: executing it runs TaskDose through the SynchronizedCommand created in the
        /// constructor.
        /// </summary>
        public ICommand ComandoDose { get; }
        public ICommand ComandoAlarme { get; }
        public ICommand ComandoTanque { get; }
        public ICommand ComandoCalibracao { get; }
        public ICommand ComandoSimulacao { get; }

        /// <summary>
        /// Explicit implementations, visible only through a ComandosPulverizacaoBasica reference;
        /// each getter reads the inherited command with the same name every time it is accessed.
        /// </summary>
        ICommand ComandosPulverizacaoBasica.ComandoAlterarStatusSecao => ComandoAlterarStatusSecao;
        ICommand ComandosPulverizacaoBasica.ComandoAlterarStatus => ComandoAlterarStatus;
        ICommand ComandosPulverizacaoBasica.ComandoAlterarCorte => ComandoAlterarCorte;
        ICommand ComandosPulverizacaoBasica.ComandoAlterarCorteSecao => ComandoAlterarCorteSecao;
        ICommand ComandosPulverizacaoBasica.ComandoVoltar => ComandoVoltar;

        /// <summary>
        /// Returns Task.CompletedTask, so running ComandoDose finishes at once and leaves this
        /// object's state unchanged.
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
            return Task.CompletedTask;
        }
    }
}

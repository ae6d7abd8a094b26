/*
 * Presentation model for a spraying configuration screen tied to a
 * ControladorLiquidoProduto3Incremental controller and a ModeloControladorVeiculo. Construction
 * first looks up the application configuration through ServicoConfiguracaoAplicativoPulverizacao.
 * That configuration goes to ModeloConfiguracaoPulverizacao together with the bus, dialog,
 * synchronization context, navigation controller, application model and controller. Only after
 * that base constructor returns are the five screen commands created, each wrapping a private
 * method that returns an already completed task. The section, status, cut and back commands come
 * from the base class and are exposed again through ComandosPulverizacaoBasica.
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
    /// Closing ModeloConfiguracaoPulverizacao over ControladorLiquidoProduto3Incremental fixes the
    /// controller type the constructor must receive. Implementing ComandosPulverizacaoBasica lets
    /// callers that hold only that interface reach the basic commands.
    /// </summary>
    public class ModeloApresentacaoConfiguracaoIncremental3PGuia : ModeloConfiguracaoPulverizacao<
        ControladorLiquidoProduto3Incremental, ModeloControladorVeiculo>, ComandosPulverizacaoBasica
    {
        /// <summary>
        /// The application configuration is looked up from the Incremental3PLiga identity, so this screen always
        /// opens with that configuration whatever the caller holds. The last base argument is
        /// passed as null.
        /// </summary>
        public ModeloApresentacaoConfiguracaoIncremental3PGuia(Bus bus, MessageDialog messageDialog,
            SynchronizationContext synchronizationContext, NavigationController navigationController,
            ModeloAplicativoPulverizacao modeloAplicativo,
            ControladorLiquidoProduto3Incremental controladorLiquido) : base(bus,
                                                                             messageDialog,
                                                                             synchronizationContext,
                                                                             navigationController,
                                                                             ServicoConfiguracaoAplicativoPulverizacao
                                                                              .ConfiguracaoAplicativo(
                                                                                  IdentidadeConfiguracaoAplicativoPulverizacao
                                                                                      .Incremental3PLiga)
                                                                            ,
                                                                             modeloAplicativo,
                                                                             controladorLiquido,
                                                                             null)
        {

            // This body runs only after the base constructor has returned, so any base code run
            // during construction still sees these five commands as null. Because the properties
            // are getter-only, they can be set only here and keep the same instances afterwards.
            ComandoDose = new SynchronizedCommand(TaskDose, SynchronizationBehavior.Synchronized);
            ComandoAlarme = new SynchronizedCommand(TaskAlarme, SynchronizationBehavior.Synchronized);
            ComandoTanque = new SynchronizedCommand(TaskTanque, SynchronizationBehavior.Synchronized);
            ComandoCalibracao = new SynchronizedCommand(TaskCalibracao, SynchronizationBehavior.Synchronized);
            ComandoSimulacao = new SynchronizedCommand(TaskSimulacao, SynchronizationBehavior.Synchronized);
        }

        /// <summary>
        /// Read-only: executing it runs TaskDose through the SynchronizedCommand built in the
        /// constructor.
        /// </summary>
        public ICommand ComandoDose { get; }
        public ICommand ComandoAlarme { get; }
        public ICommand ComandoTanque { get; }
        public ICommand ComandoCalibracao { get; }
        public ICommand ComandoSimulacao { get; }

        /// <summary>
        /// Explicit implementations are visible only through a ComandosPulverizacaoBasica
        /// reference; each getter reads the inherited command of the same name on every access.
        /// </summary>
        ICommand ComandosPulverizacaoBasica.ComandoAlterarStatusSecao => ComandoAlterarStatusSecao;
        ICommand ComandosPulverizacaoBasica.ComandoAlterarStatus => ComandoAlterarStatus;
        ICommand ComandosPulverizacaoBasica.ComandoAlterarCorte => ComandoAlterarCorte;
        ICommand ComandosPulverizacaoBasica.ComandoAlterarCorteSecao => ComandoAlterarCorteSecao;
        ICommand ComandosPulverizacaoBasica.ComandoVoltar => ComandoVoltar;

        /// <summary>
        /// Returns Task.CompletedTask, so executing ComandoDose finishes at once and changes no
        /// state of this class.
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

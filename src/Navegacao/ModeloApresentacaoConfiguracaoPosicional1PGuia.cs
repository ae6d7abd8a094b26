/*
 * Presentation model for a spraying configuration screen tied to a
 * ControladorLiquidoProduto1Posicional controller and a ModeloControladorVeiculo. The application
 * configuration is obtained from ServicoConfiguracaoAplicativoPulverizacao inside the base
 * initializer. It is then handed to ModeloConfiguracaoPulverizacao with the bus, dialog,
 * synchronization context, navigation controller and both models. Once the base constructor
 * finishes, five commands are built, each over a private method that returns a completed task. The
 * inherited section, status, cut and back commands are exposed again through
 * ComandosPulverizacaoBasica.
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
    /// The generic arguments restrict the constructor to a ControladorLiquidoProduto1Posicional
    /// controller. ComandosPulverizacaoBasica lets callers holding only that interface use the
    /// inherited basic commands.
    /// </summary>
    public class ModeloApresentacaoConfiguracaoPosicional1PGuia : ModeloConfiguracaoPulverizacao<
        ControladorLiquidoProduto1Posicional, ModeloControladorVeiculo>, ComandosPulverizacaoBasica
    {
        /// <summary>
        /// The configuration is resolved from the Posicional1PLiga identity; this identity is the only
        /// difference from the Posicional1P screen. The last base argument is passed as null.
        /// </summary>
        public ModeloApresentacaoConfiguracaoPosicional1PGuia(Bus bus, MessageDialog messageDialog,
            SynchronizationContext synchronizationContext, NavigationController navigationController,
            ModeloAplicativoPulverizacao modeloAplicativo,
            ControladorLiquidoProduto1Posicional controladorLiquido) : base(bus,
                                                                             messageDialog,
                                                                             synchronizationContext,
                                                                             navigationController,
                                                                             ServicoConfiguracaoAplicativoPulverizacao
                                                                              .ConfiguracaoAplicativo(
                                                                                  IdentidadeConfiguracaoAplicativoPulverizacao
                                                                                      .Posicional1PLiga)
                                                                            ,
                                                                             modeloAplicativo,
                                                                             controladorLiquido,
                                                                             null)
        {

            // These assignments run after the base constructor, so the commands are null for any
            // code executed during base construction. Getter-only properties accept assignment
            // only in the constructor, so these instances stay fixed afterwards.
            ComandoDose = new SynchronizedCommand(TaskDose, SynchronizationBehavior.Synchronized);
            ComandoAlarme = new SynchronizedCommand(TaskAlarme, SynchronizationBehavior.Synchronized);
            ComandoTanque = new SynchronizedCommand(TaskTanque, SynchronizationBehavior.Synchronized);
            ComandoCalibracao = new SynchronizedCommand(TaskCalibracao, SynchronizationBehavior.Synchronized);
            ComandoSimulacao = new SynchronizedCommand(TaskSimulacao, SynchronizationBehavior.Synchronized);
        }

        /// <summary>
        /// Has no setter; invoking it runs TaskDose through the SynchronizedCommand made above.
        /// </summary>
        public ICommand ComandoDose { get; }
        public ICommand ComandoAlarme { get; }
        public ICommand ComandoTanque { get; }
        public ICommand ComandoCalibracao { get; }
        public ICommand ComandoSimulacao { get; }

        /// <summary>
        /// Reachable only through a ComandosPulverizacaoBasica reference, each explicit member
        /// returns the inherited command of the same name whenever it is read.
        /// </summary>
        ICommand ComandosPulverizacaoBasica.ComandoAlterarStatusSecao => ComandoAlterarStatusSecao;
        ICommand ComandosPulverizacaoBasica.ComandoAlterarStatus => ComandoAlterarStatus;
        ICommand ComandosPulverizacaoBasica.ComandoAlterarCorte => ComandoAlterarCorte;
        ICommand ComandosPulverizacaoBasica.ComandoAlterarCorteSecao => ComandoAlterarCorteSecao;
        ICommand ComandosPulverizacaoBasica.ComandoVoltar => ComandoVoltar;

        /// <summary>
        /// Returns Task.CompletedTask, so executing ComandoDose completes synchronously and changes
        /// nothing in this object.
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

/*
 * Presentation model for a spraying configuration screen tied to a ControladorLiquidoIsobus
 * controller and a ModeloControladorVeiculo. The base initializer resolves the application
 * configuration first, and that resolved configuration is passed into
 * ModeloConfiguracaoPulverizacao with the bus, dialog, synchronization context, navigation and
 * models. Once the base has been built, the constructor creates five commands, each running a
 * private method that hands back a completed task. The section, status, cut and back commands
 * belong to the base class and are re-exposed through ComandosPulverizacaoBasica.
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
    /// Generic arguments bind the base to ControladorLiquidoIsobus and ModeloControladorVeiculo.
    /// The interface gives callers typed as ComandosPulverizacaoBasica access to the inherited
    /// basic commands.
    /// </summary>
    public class ModeloApresentacaoConfiguracaoIsobusGuia : ModeloConfiguracaoPulverizacao<
        ControladorLiquidoIsobus, ModeloControladorVeiculo>, ComandosPulverizacaoBasica
    {
        /// <summary>
        /// The configuration is resolved from the IsobusLiga identity; this identity is the only
        /// difference from the plain ISOBUS screen. The last base argument is passed as null.
        /// </summary>
        public ModeloApresentacaoConfiguracaoIsobusGuia(Bus bus, MessageDialog messageDialog,
            SynchronizationContext synchronizationContext, NavigationController navigationController,
            ModeloAplicativoPulverizacao modeloAplicativo,
            ControladorLiquidoIsobus controladorLiquido) : base(bus,
                                                                 messageDialog,
                                                                 synchronizationContext,
                                                                 navigationController,
                                                                 ServicoConfiguracaoAplicativoPulverizacao.ConfiguracaoAplicativo(
                                                                     IdentidadeConfiguracaoAplicativoPulverizacao.IsobusLiga)
                                                                ,
                                                                 modeloAplicativo,
                                                                 controladorLiquido,
                                                                 null)
        {

            // This runs after the base constructor, so the commands are still null while the base
            // is being built. Being getter-only, each command can be assigned only in this
            // constructor and keeps its instance afterwards.
            ComandoDose = new SynchronizedCommand(TaskDose, SynchronizationBehavior.Synchronized);
            ComandoAlarme = new SynchronizedCommand(TaskAlarme, SynchronizationBehavior.Synchronized);
            ComandoTanque = new SynchronizedCommand(TaskTanque, SynchronizationBehavior.Synchronized);
            ComandoCalibracao = new SynchronizedCommand(TaskCalibracao, SynchronizationBehavior.Synchronized);
            ComandoSimulacao = new SynchronizedCommand(TaskSimulacao, SynchronizationBehavior.Synchronized);
        }

        /// <summary>
        /// Has no setter; executing it runs TaskDose through the SynchronizedCommand created above.
        /// </summary>
        public ICommand ComandoDose { get; }
        public ICommand ComandoAlarme { get; }
        public ICommand ComandoTanque { get; }
        public ICommand ComandoCalibracao { get; }
        public ICommand ComandoSimulacao { get; }

        /// <summary>
        /// Explicit interface members are reachable only via a ComandosPulverizacaoBasica
        /// reference; each getter returns the inherited command of the same name when read.
        /// </summary>
        ICommand ComandosPulverizacaoBasica.ComandoAlterarStatusSecao => ComandoAlterarStatusSecao;
        ICommand ComandosPulverizacaoBasica.ComandoAlterarStatus => ComandoAlterarStatus;
        ICommand ComandosPulverizacaoBasica.ComandoAlterarCorte => ComandoAlterarCorte;
        ICommand ComandosPulverizacaoBasica.ComandoAlterarCorteSecao => ComandoAlterarCorteSecao;
        ICommand ComandosPulverizacaoBasica.ComandoVoltar => ComandoVoltar;

        /// <summary>
        /// Returns Task.CompletedTask, so ComandoDose completes immediately and leaves this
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

/*
 * Presentation model for a spraying configuration screen bound to a ControladorLiquidoIsobus
 * controller and a ModeloControladorVeiculo. The configuration service is called inside the base
 * initializer, so the configuration exists before ModeloConfiguracaoPulverizacao receives it along
 * with the other dependencies. The constructor body then creates the five screen commands, each
 * over a private method that returns a finished task. The basic section, status, cut and back
 * commands are inherited and surfaced through the ComandosPulverizacaoBasica interface.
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
    /// The base is closed over ControladorLiquidoIsobus, so only that controller type can be handed
    /// to the constructor. ComandosPulverizacaoBasica exposes the inherited basic commands to
    /// callers typed by that interface.
    /// </summary>
    public class ModeloApresentacaoConfiguracaoIsobus : ModeloConfiguracaoPulverizacao<
        ControladorLiquidoIsobus, ModeloControladorVeiculo>, ComandosPulverizacaoBasica
    {
        /// <summary>
        /// The configuration comes from the Isobus identity; swapping it for IsobusLiga would give
        /// this screen the guidance configuration. The last base argument is passed as null.
        /// </summary>
        public ModeloApresentacaoConfiguracaoIsobus(Bus bus, MessageDialog messageDialog,
            SynchronizationContext synchronizationContext, NavigationController navigationController,
            ModeloAplicativoPulverizacao modeloAplicativo,
            ControladorLiquidoIsobus controladorLiquido) : base(bus,
                                                                 messageDialog,
                                                                 synchronizationContext,
                                                                 navigationController,
                                                                 ServicoConfiguracaoAplicativoPulverizacao.ConfiguracaoAplicativo(
                                                                     IdentidadeConfiguracaoAplicativoPulverizacao.Isobus)
                                                                ,
                                                                 modeloAplicativo,
                                                                 controladorLiquido,
                                                                 null)
        {

            // These assignments follow the base constructor, so code running inside it cannot see
            // these commands yet. Getter-only properties can only be assigned during construction,
            // so the instances created here are never replaced.
            ComandoDose = new SynchronizedCommand(TaskDose, SynchronizationBehavior.Synchronized);
            ComandoAlarme = new SynchronizedCommand(TaskAlarme, SynchronizationBehavior.Synchronized);
            ComandoTanque = new SynchronizedCommand(TaskTanque, SynchronizationBehavior.Synchronized);
            ComandoCalibracao = new SynchronizedCommand(TaskCalibracao, SynchronizationBehavior.Synchronized);
            ComandoSimulacao = new SynchronizedCommand(TaskSimulacao, SynchronizationBehavior.Synchronized);
        }

        /// <summary>
        /// Bound to TaskDose via the command created in the constructor; it has no setter.
        /// </summary>
        public ICommand ComandoDose { get; }
        public ICommand ComandoAlarme { get; }
        public ICommand ComandoTanque { get; }
        public ICommand ComandoCalibracao { get; }
        public ICommand ComandoSimulacao { get; }

        /// <summary>
        /// Each explicit member forwards to the inherited property of the same name and is
        /// reachable only when the object is used as ComandosPulverizacaoBasica.
        /// </summary>
        ICommand ComandosPulverizacaoBasica.ComandoAlterarStatusSecao => ComandoAlterarStatusSecao;
        ICommand ComandosPulverizacaoBasica.ComandoAlterarStatus => ComandoAlterarStatus;
        ICommand ComandosPulverizacaoBasica.ComandoAlterarCorte => ComandoAlterarCorte;
        ICommand ComandosPulverizacaoBasica.ComandoAlterarCorteSecao => ComandoAlterarCorteSecao;
        ICommand ComandosPulverizacaoBasica.ComandoVoltar => ComandoVoltar;

        /// <summary>
        /// Returns Task.CompletedTask, so running ComandoDose completes synchronously with no
        /// effect on this object.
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

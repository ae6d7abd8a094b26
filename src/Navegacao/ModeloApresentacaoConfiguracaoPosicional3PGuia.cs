/*
 * Builds the view model for the guided three-product Posicional spraying configuration screen. The
 * base class receives the bus, dialog, synchronization context, navigation controller, app model
 * and three-product controller, together with a configuration looked up from the spraying
 * configuration service. The constructor creates five SynchronizedCommand objects over private
 * task methods and publishes them as get-only properties. Every one of those methods returns an
 * already completed task, so the commands carry no behaviour of their own. The members required by
 * ComandosPulverizacaoBasica are forwarded to the matching commands the base class already holds.
 */
using System.Threading;
using System.Threading.Tasks;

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
    public class ModeloApresentacaoConfiguracaoPosicional3PGuia
        : ModeloConfiguracaoPulverizacao<ControladorLiquidoProduto3Posicional, ModeloControladorVeiculo>, ComandosPulverizacaoBasica
    {
        #region Constructors

        /// <summary>
        /// The configuration passed to the base is looked up by the Posicional3PLiga identity, so
        /// it must stay paired with the three-product controller type taken here. The trailing null
        /// fills the base constructor's last parameter.
        /// </summary>
        public ModeloApresentacaoConfiguracaoPosicional3PGuia(Bus bus, MessageDialog messageDialog, SynchronizationContext synchronizationContext, NavigationController navigationController, ModeloAplicativoPulverizacao modeloAplicativo, ControladorLiquidoProduto3Posicional controladorLiquido)
            : base(bus, messageDialog, synchronizationContext, navigationController, ServicoConfiguracaoAplicativoPulverizacao.ConfiguracaoAplicativo(IdentidadeConfiguracaoAplicativoPulverizacao.Posicional3PLiga), modeloAplicativo, controladorLiquido, null)
        {
            // Because the command properties are get-only auto-properties, the constructor is the
            // only place they can be set. Each wraps the private method of the same name.
            ComandoDose = new SynchronizedCommand(TaskDose);
            ComandoAlarme = new SynchronizedCommand(TaskAlarme);
            ComandoTanque = new SynchronizedCommand(TaskTanque);
            ComandoCalibracao = new SynchronizedCommand(TaskCalibracao);
            ComandoSimulacao = new SynchronizedCommand(TaskSimulacao);
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Has no setter, so a bound view always sees the same command object.
        /// </summary>
        public System.Windows.Input.ICommand ComandoDose { get; }

        public System.Windows.Input.ICommand ComandoAlarme { get; }

        public System.Windows.Input.ICommand ComandoTanque { get; }

        public System.Windows.Input.ICommand ComandoCalibracao { get; }

        public System.Windows.Input.ICommand ComandoSimulacao { get; }

        #endregion Properties


        #region Methods

        /// <summary>
        /// Returns Task.CompletedTask, so the dose command ends without doing anything. The four
        /// methods that follow do the same.
        /// </summary>
        private Task TaskDose() { return Task.CompletedTask; }

        private Task TaskAlarme() { return Task.CompletedTask; }

        private Task TaskTanque() { return Task.CompletedTask; }

        private Task TaskCalibracao() { return Task.CompletedTask; }

        private Task TaskSimulacao() { return Task.CompletedTask; }

        #endregion Methods

        #region ComandosPulverizacaoBasica

        /// <summary>
        /// Explicit interface members, reachable only through a ComandosPulverizacaoBasica
        /// reference. Each returns the base class's command, so callers going through the interface
        /// and the base share one instance.
        /// </summary>
        System.Windows.Input.ICommand ComandosPulverizacaoBasica.ComandoAlterarStatusSecao => base.ComandoAlterarStatusSecao;

        System.Windows.Input.ICommand ComandosPulverizacaoBasica.ComandoAlterarStatus => base.ComandoAlterarStatus;

        System.Windows.Input.ICommand ComandosPulverizacaoBasica.ComandoAlterarCorte => base.ComandoAlterarCorte;

        System.Windows.Input.ICommand ComandosPulverizacaoBasica.ComandoAlterarCorteSecao => base.ComandoAlterarCorteSecao;

        /// <summary>
        /// Back navigation is forwarded to the base command as well, keeping the behaviour
        /// identical whichever route a caller takes.
        /// </summary>
        System.Windows.Input.ICommand ComandosPulverizacaoBasica.ComandoVoltar => base.ComandoVoltar;

        #endregion ComandosPulverizacaoBasica;
    }
}

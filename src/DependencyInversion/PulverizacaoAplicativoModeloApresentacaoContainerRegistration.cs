/*
 * Supplies the dependency container with a fixed list of registrations for the spraying app's
 * startup and its fourteen configuration screen models. These are Incremental and Posicional
 * models for one to three products, plus Isobus, each with a Guia variant. The list is built once
 * and handed to the base builder when the class is constructed.
 */
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Base;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Navegacao;
using Solribex.Framework.Infraestrutura.DependencyInversion;
using Solribex.Infraestrutura.Dependency;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.DependencyInversion
{
    public sealed class PulverizacaoAplicativoModeloApresentacaoContainerRegistration : ImmutableContainerBuilder
    {
        #region Constructors

        /// <summary>
        /// GetRegistrations has to be static because a constructor initializer cannot call instance
        /// members. The sequence reaches the base builder unevaluated.
        /// </summary>
        public PulverizacaoAplicativoModeloApresentacaoContainerRegistration() : base(GetRegistrations()) { }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Iterator method: entries come out lazily, in the order written, as the base enumerates
        /// them. Each new enumeration starts again from the first yield.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<ContainerRegistration> GetRegistrations()
        {
            // Only the startup entry is chained with WithAbstractions; none of the screen model
            // entries below are.
            yield return CreateTransient<AplicativoPulverizacaoStartup>().WithAbstractions();

            // Incremental group: a plain and a Guia model for each product count, 1P through 3P.
            yield return CreateTransient<ModeloApresentacaoConfiguracaoIncremental1P>();
            yield return CreateTransient<ModeloApresentacaoConfiguracaoIncremental1PGuia>();
            yield return CreateTransient<ModeloApresentacaoConfiguracaoIncremental2P>();
            yield return CreateTransient<ModeloApresentacaoConfiguracaoIncremental2PGuia>();
            yield return CreateTransient<ModeloApresentacaoConfiguracaoIncremental3P>();
            yield return CreateTransient<ModeloApresentacaoConfiguracaoIncremental3PGuia>();

            // Posicional group, laid out the same way as the Incremental one.
            yield return CreateTransient<ModeloApresentacaoConfiguracaoPosicional1P>();
            yield return CreateTransient<ModeloApresentacaoConfiguracaoPosicional1PGuia>();
            yield return CreateTransient<ModeloApresentacaoConfiguracaoPosicional2P>();
            yield return CreateTransient<ModeloApresentacaoConfiguracaoPosicional2PGuia>();
            yield return CreateTransient<ModeloApresentacaoConfiguracaoPosicional3P>();
            yield return CreateTransient<ModeloApresentacaoConfiguracaoPosicional3PGuia>();

            // Isobus has a single plain and Guia pair, with no product count.
            yield return CreateTransient<ModeloApresentacaoConfiguracaoIsobus>();
            yield return CreateTransient<ModeloApresentacaoConfiguracaoIsobusGuia>();
        }

        #endregion Methods
    }
}

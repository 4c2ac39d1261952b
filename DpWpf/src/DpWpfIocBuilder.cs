/*
 * Builds the application's dependency-injection container. The error handler, localisation and
 * both scroll services are singletons shared by every consumer, while claBag and the resource
 * statistics view model get a new instance on each resolution.
 */
namespace DpWpf
{
	using DirectPlanning;
	using DpWpf.Helpers;
	using DpWpf.Interfaces;
	using DpWpf.Services;
	using DpWpf.ViewModels.BesoinsRessources;
	using Microsoft.Extensions.DependencyInjection;
	using System;
	using CalreVo.Kernel;
	using CalreVo.Wpf;

	public static class DpWpfIocBuilder
	{
		public static IServiceProvider BuildServicesProvider()
		{
			return new ServiceCollection()
				.AddSingleton<IErrorHandler, ErrorHandler>()
				.AddTransient<claBag>()
				.AddSingleton<ClaLocalisation>()
				.AddSingleton<ISmoothScrollService, SmoothScrollService>()
				.AddSingleton<ISynchronizedScrollService, SynchronizedScrollService>()
				.AddTransient<GestionStatistiqueBesoinsRessourcesViewModel>()
			   .BuildServiceProvider();
		}
	}
}

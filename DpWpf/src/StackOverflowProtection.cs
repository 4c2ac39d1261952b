/*
 * Guards calls against runaway re-entry on each thread. Execute runs an operation under a key, and
 * returns the default value instead when 21 guarded calls are already nested, when the same key is
 * already running, or when that key has run three times during the current outermost call. All
 * state is thread-local.
 */
using System;
using System.Collections.Generic;
using System.Threading;

public static class StackOverflowProtection
{
	const int MAX_STACK_DEPTH = 20;
	const int MAX_SAME_OPERATION = 3;

	// Utilisation de HashSet pour vérification O(1)
	private static readonly ThreadLocal<HashSet<string>> _executionStack = 
		new ThreadLocal<HashSet<string>>(() => new HashSet<string>());

	private static readonly ThreadLocal<int> _stackDepth = 
		new ThreadLocal<int>(() => 0);

	private static readonly ThreadLocal<Dictionary<string, int>> _operationCount = 
		new ThreadLocal<Dictionary<string, int>>(() => new Dictionary<string, int>());

	public static T Execute<T>(string operationKey, Func<T> operation, T defaultValue = default(T))
	{
		// Vérification rapide de la profondeur
		if (_stackDepth.Value > MAX_STACK_DEPTH)
		{
			return defaultValue;
		}

		// Vérification rapide du nombre d'opérations
		var operationCounts = _operationCount.Value;
		operationCounts.TryGetValue(operationKey, out int currentCount);
		
		if (currentCount >= MAX_SAME_OPERATION)
		{
			return defaultValue;
		}

		// Vérification O(1) avec HashSet
		var executionStack = _executionStack.Value;
		if (executionStack.Contains(operationKey))
		{
			return defaultValue; // Récursion détectée
		}

		// Marquer l'entrée
		_stackDepth.Value++;
		executionStack.Add(operationKey);
		operationCounts[operationKey] = currentCount + 1;

		try
		{
			return operation();
		}
		catch (StackOverflowException)
		{
			return defaultValue;
		}
		finally
		{
			// Nettoyage
			_stackDepth.Value--;
			executionStack.Remove(operationKey);
			
			// Nettoyage périodique du dictionnaire
			if (_stackDepth.Value == 0)
			{
				// Counts reset only when the outermost guarded call finishes. So inside one outer
				// Execute, a fourth sequential Execute with the same key gets the default value.
				operationCounts.Clear();
			}
		}
	}

	public static void Execute(string operationKey, Action operation)
	{
		// The bool result is thrown away, so a skipped action gives the caller no signal.
		Execute(operationKey, () =>
		{
			operation();
			return true;
		}, false);
	}
	
}

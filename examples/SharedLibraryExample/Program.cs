/*
 * Runs the shared library's calls from a console in one pass and prints each result: the install
 * notice, answer scoring, product-code registration, signing in and out, the server connection
 * check and two views. ExampleApp.Start comes first, so the platform services and Global.Init are
 * in place before any library call. One ProductRegistrationLogic instance, read once, serves the
 * registration, sign-in and view steps, so their effects show in its later descriptions.
 */
using SharedLibrary;
using SharedLibrary.Logic;
using SharedLibraryExample;
using System;
using System.Collections.Generic;

// The shared library's calls that the app does not reach, against the products server named by PRODUCTS_API_URL.
ExampleApp.Start();
var logic = Global.ProductRegistrationLogic;
// Prints false if the flag is still unset when the wait ends.
Console.WriteLine("Install notified to the products server: " + await ExampleApp.InstallNotifiedAsync());

Console.WriteLine("\nScore an answer");
var scorer = new DiffScorer("Please send me the report by Friday.", "Please send the report by Friday morning.");
Console.WriteLine($"Score {scorer.Score:0.00}; correct: {string.Join("|", scorer.CorrectWords)}; missed: {string.Join("|", scorer.MissedWords)}; extra: {string.Join("|", scorer.ExtraWords)}");
Console.WriteLine("Html: " + scorer.Html);
var closest = DiffScorer.GetClosestResult("Thank you for your help.", new List<string> { "Thank you for help.", "Thank you for your help.", "Thanks for your kelp." });
Console.WriteLine($"Closest of three: \"{closest.ActualText}\", score {closest.Score:0.00}");

Console.WriteLine("\nRegister a product code");
Console.WriteLine($"{logic.ItemCount} products: {ExampleApp.DescribeProducts(logic)}");
// The codes are tried in turn, and each is followed by the dialogue title and message the logic
// holds after that attempt.
foreach (var code in new[] { "PRO-1000", "NOT-A-CODE" })
{
    bool registered = await logic.RegisterCodeAsync(code);
    Console.WriteLine($"{code}: {registered}, \"{logic.DialogueTitle}\" \"{logic.DialogueMessage}\"");
}
Console.WriteLine($"{ExampleApp.DescribeProducts(logic)}; any owned: {logic.AnyProductsOwned}");

Console.WriteLine("\nSign in and out");
for (int i = 0; i < 2; i++)
{
    // Pressed with a null argument, and the state is printed after each of the two presses.
    await logic.OnLoginLogoutPressedAsync(null);
    Console.WriteLine($"Logged in: {logic.LoggedIn}; button: {logic.LogoutButtonText}; {ExampleApp.DescribeProducts(logic)}");
}

Console.WriteLine("\nConnection check");
Console.WriteLine("Connection to the products server: " + await ProductRegistrationLogic.CheckConnectionToServerAsync());

Console.WriteLine("\nProduct registration view");
await logic.ShowProductRegistrationAsync();

Console.WriteLine("\nMulti-option dialogue");
var box = MultiOptionDialogueBoxLogic.CreateDialogueBox("Tone", "Which tone should the email take?", "Polite", "Neutral", "Direct");
Console.WriteLine($"{box.GetType().Name} holds {box.Logic.ItemCount} options");
await box.ShowOverAsync();

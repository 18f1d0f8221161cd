// Starts an application with AIStudyDomainSharedModule and prints the code and English message of
// a business exception named by the first argument.
using System;
using QuaviNia.XTime.AIStudy;
using QuaviNia.XTime.AIStudy.Example;
using QuaviNia.XTime.AIStudy.Exceptions;
using Volo.Abp;

using var application = AbpApplicationFactory.Create<AIStudyDomainSharedModule>();
application.Initialize();

var exception = new PasswordCardIsUsedErrorException(args.Length > 0 ? args[0] : "A-0001");
Console.WriteLine($"{exception.Code}: {ErrorMessage.Localize(application.ServiceProvider, exception)}");

application.Shutdown();
